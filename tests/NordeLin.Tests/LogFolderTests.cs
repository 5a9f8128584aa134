/*
 * Turns on debug logging in an app of its own, then expects a tagged trace in logger/logger.log
 * under the app's files folder. That file must also be the only one the logging service lists.
 */
using System.IO;
using Android.App;
using MvvmCross.Platform;
using NordeLin.Core;
using NordeLin.UI.Droid;
using Xunit;

namespace NordeLin.Tests
{
    public class LogFolderTests
    {
        [Fact]
        public void WithDebugLoggingOnTheLogIsWrittenInTheAppsFilesFolder()
        {
            using var app = new TestApp();
            app.Device.Launch();
            ((ConfigurationService)Mvx.Resolve<IConfigurationService>()).EnableDebugLogging = true;

            Mvx.TaggedTrace("LogFolderTests", "written on the device");

            // The line is expected to hold the tag in brackets, a colon and the message.
            var log = Path.Combine(Application.Context.FilesDir.AbsolutePath, "logger", "logger.log");
            Assert.Equal(new[] { log }, Mvx.Resolve<ILoggingService>().LogFiles);
            Assert.Contains("[LogFolderTests]: written on the device", File.ReadAllText(log));
        }
    }
}
