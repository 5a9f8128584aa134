// Plays the phone for the app: boots the Android stand-in with the app, launches it through its
// launcher activity and prints the screen, then takes one host event a line from standard input
// and prints the screen after each. It holds no app logic.
using System;
using System.IO;
using System.Linq;
using Android.Host;

namespace NordeLin.Example
{
    public static class Program
    {
        public static void Main()
        {
            var appDirectory = AppContext.BaseDirectory;
            // Boots the device on the assembly holding NordeLin.UI.Droid.Setup, with resources,
            // assets, manifest and a data folder all under the program's base directory.
            var device = AndroidDevice.Boot(typeof(NordeLin.UI.Droid.Setup).Assembly, Path.Combine(appDirectory, "Resources"),
                Path.Combine(appDirectory, "Assets"), Path.Combine(appDirectory, "Properties", "AndroidManifest.xml"), Path.Combine(appDirectory, "data"));
            device.Launch();
            Console.WriteLine(device.Screen());
            string line;
            // The loop ends at end of input as well as on quit.
            while ((line = Console.ReadLine()) != null)
            {
                // Splits only once, so rest keeps its inner spaces: for "type name Hello world",
                // command is type, rest is "name Hello world" and restWords is ["name", "Hello
                // world"].
                var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                var command = words.Length > 0 ? words[0] : "";
                var rest = words.Length > 1 ? words[1] : "";
                var restWords = rest.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    switch (command)
                    {
                        case "tap":
                            // When TapWidget returns true, the shown widget's screen is printed;
                            // otherwise Tap gets the same id or text.
                            if (device.TapWidget(rest))
                                Console.WriteLine(device.WidgetScreen(device.ShownWidget));
                            else
                                device.Tap(rest);
                            break;
                        // A missing id makes restWords[0] throw IndexOutOfRangeException, which
                        // the catch below reports.
                        case "type": device.Type(restWords[0], restWords.Length > 1 ? restWords[1] : ""); break;
                        case "back": device.Back(); break;
                        case "broadcast": device.Broadcast(restWords[0], restWords.Length > 1 ? restWords[1] : null); break;
                        case "widget":
                            device.UpdateWidget(rest);
                            Console.WriteLine(device.WidgetScreen(rest));
                            break;
                        case "alarm": device.FireAlarms(); break;
                        case "push":
                            // Parses "a=1;b=x=y" to a=1 and b="x=y"; a pair without "=" maps to an
                            // empty value, and a repeated key throws ArgumentException.
                            device.Push(rest.Split(';', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).ToDictionary(p => p[0].Trim(), p => p.Length > 1 ? p[1] : ""));
                            break;
                        // Does nothing here, so only the screen print after the switch runs.
                        case "screen": break;
                        case "quit": return;
                        default:
                            Console.WriteLine("Commands: tap ID|TEXT, type ID TEXT, back, broadcast ACTION [DATA-URI], widget PROVIDER, alarm, push KEY=VALUE[;KEY=VALUE...], screen, quit");
                            // Skips the screen print for an unknown or empty command.
                            continue;
                    }
                }
                catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException)
                {
                    // Only argument and index errors are reported and skipped; any other exception
                    // ends the program.
                    Console.WriteLine(e.Message);
                    continue;
                }
                Console.WriteLine(device.Screen());
            }
        }
    }
}
