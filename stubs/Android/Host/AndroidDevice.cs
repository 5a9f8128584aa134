// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it): the stand-in's host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Appwidget;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.Core.App;

namespace Android.Host
{
    /// <summary>
    /// The stand-in's host: plays the phone for one app. It owns the main looper, starts activities and services
    /// from intents, delivers broadcasts, keeps widgets and alarms, and takes the user's input (tap, type, back).
    /// Every public method but Shutdown and RunUntilIdle runs its work on the main thread and returns when that thread is idle.
    /// </summary>
    public sealed partial class AndroidDevice
    {
        static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(10);

        readonly string _dataDir;
        readonly Dictionary<string, Java.Lang.Object> _services = new Dictionary<string, Java.Lang.Object>();
        readonly Dictionary<string, SharedPreferences> _preferences = new Dictionary<string, SharedPreferences>();
        readonly List<Activity> _activities = new List<Activity>();
        readonly List<Dialog> _dialogs = new List<Dialog>();
        readonly Dictionary<Type, Service> _running = new Dictionary<Type, Service>();
        readonly ISet<string> _manifestActivities;

        internal readonly IReadOnlyList<Assembly> Assemblies;
        internal readonly List<PendingIntent> PendingIntents = new List<PendingIntent>();
        internal readonly SortedDictionary<int, Widget> Widgets = new SortedDictionary<int, Widget>();
        internal readonly AppWidgetManager AppWidgetManager = new AppWidgetManager();

        AndroidDevice(Assembly app, string resourcesDir, string assetsDir, string manifestFile, string dataDir)
        {
            var manifest = XDocument.Load(manifestFile).Root;
            PackageName = (string)manifest.Attribute("package");
            _manifestActivities = manifest.Descendants("activity").Select(a => (string)a.Attribute(XNamespace.Get("http://schemas.android.com/apk/res/android") + "name")).ToHashSet();
            _dataDir = Path.GetFullPath(dataDir);
            System.IO.Directory.CreateDirectory(_dataDir);
            // On Android the app's personal folder is its files folder; .NET on Linux takes it from here.
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Directory("files").AbsolutePath);
            Assemblies = AppAssemblies(app);
            Resources = new Resources(new ResourceTable(resourcesDir, app, Assemblies));
            Assets = new AssetManager(assetsDir);
            PackageManager = new PackageManager(app);
            ContentResolver = new ContentResolver();
            Application = new Application();
            _services[Context.NotificationService] = new NotificationManager();
            _services[Context.AlarmService] = new AlarmManager();
            _services[Context.PowerService] = new PowerManager();
            _services[Context.TelephonyService] = new Telephony.TelephonyManager();
            _services[Context.LocationService] = new Locations.LocationManager();
            _services[Context.InputMethodService] = new InputMethodManager();
            _services[Context.WindowService] = new WindowManager();
            Looper = new Looper("main", Report);
        }

        public static AndroidDevice Current { get; private set; }

        internal static AndroidDevice Require() => Current ?? throw new InvalidOperationException("No Android device is booted (AndroidDevice.Boot).");

        /// <summary>Stops the device booted before, if any, and starts a new one with its own main thread; the package name and the activities declared outside the code come from the app's manifest.</summary>
        public static AndroidDevice Boot(Assembly appAssembly, string resourcesDir, string assetsDir, string manifestFile, string dataDir)
        {
            Current?.Shutdown();
            Runtime.JNIEnv.Reset();
            Java.Interop.JniPeerMembers.Reset();
            return Current = new AndroidDevice(appAssembly, resourcesDir, assetsDir, manifestFile, dataDir);
        }

        public void Shutdown()
        {
            Looper.Quit();
            if (Current == this) Current = null;
        }

        public string PackageName { get; }
        public List<Exception> Exceptions { get; } = new List<Exception>();
        public List<Intent> StartedExternalIntents { get; } = new List<Intent>();
        public ISet<string> GrantedPermissions { get; } = new HashSet<string>();
        /// <summary>The phone's time zone setting (an IANA id).</summary>
        public string TimeZoneId { get; set; } = TimeZoneInfo.Local.Id;
        public Activity TopActivity { get { lock (_activities) return _activities.LastOrDefault(); } }
        public IReadOnlyList<Activity> Activities { get { lock (_activities) return _activities.ToList(); } }
        public Dialog TopDialog { get { lock (_dialogs) return _dialogs.LastOrDefault(); } }

        internal Looper Looper { get; }
        internal Application Application { get; }
        internal Resources Resources { get; }
        internal AssetManager Assets { get; }
        internal PackageManager PackageManager { get; }
        internal ContentResolver ContentResolver { get; }

        static IReadOnlyList<Assembly> AppAssemblies(Assembly app)
        {
            var mine = typeof(AndroidDevice).Assembly.GetName().Name;
            var found = new List<Assembly> { app };
            for (int i = 0; i < found.Count; i++)
                foreach (var r in found[i].GetReferencedAssemblies())
                {
                    if (r.Name == mine || found.Any(a => a.GetName().Name == r.Name)) continue;
                    try
                    {
                        var a = Assembly.Load(r);
                        if (a.GetReferencedAssemblies().Any(x => x.Name == mine)) found.Add(a);
                    }
                    catch (IOException) { }
                }
            return found;
        }

        internal static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        IEnumerable<Type> AppTypes(Type baseType) =>
            Assemblies.SelectMany(TypesOf).Where(t => baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters);

        Type AppType(string name, Type baseType) =>
            AppTypes(baseType).FirstOrDefault(t => t.FullName == name) ?? AppTypes(baseType).FirstOrDefault(t => t.Name == name)
            ?? throw new ArgumentException($"No {baseType.Name} named {name}");

        void Report(Exception e)
        {
            lock (Exceptions) Exceptions.Add(e);
            Console.Error.WriteLine("Unhandled exception on the device: " + e);
        }

        internal void Post(Action action) => Looper.Post(action);

        internal Java.Lang.Object GetSystemService(string name) => _services.GetValueOrDefault(name);

        internal Java.IO.File Directory(string name)
        {
            var path = Path.Combine(_dataDir, name);
            System.IO.Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        internal ISharedPreferences SharedPreferences(string name)
        {
            lock (_preferences)
                return _preferences.TryGetValue(name, out var p) ? p : _preferences[name] = new SharedPreferences(Path.Combine(_dataDir, "shared_prefs", name + ".xml"));
        }

        // The main thread.

        /// <summary>Runs the action on the main thread, then waits until that thread is idle.</summary>
        public void RunOnMain(Action action)
        {
            if (Looper.IsCurrentThread)
            {
                action();
                return;
            }
            Looper.Post(action);
            WaitIdle();
        }

        void WaitIdle()
        {
            if (!RunUntilIdle()) Console.Error.WriteLine("The main thread is not idle after " + DefaultTimeout);
        }

        /// <summary>Waits until the main thread's queue is empty and no async void method started on it is still running; false on timeout.</summary>
        public bool RunUntilIdle(TimeSpan? timeout = null)
        {
            if (Looper.IsCurrentThread) throw new InvalidOperationException("RunUntilIdle cannot wait on the main thread itself.");
            return Looper.WaitIdle(timeout ?? DefaultTimeout);
        }

        T Invoke<T>(Func<T> func)
        {
            if (Looper.IsCurrentThread) return func();
            T result = default;
            Exception error = null;
            using var done = new ManualResetEventSlim();
            Looper.Post(() =>
            {
                try { result = func(); }
                catch (Exception e) { error = e; }
                finally { done.Set(); }
            });
            if (!done.Wait(DefaultTimeout)) throw new TimeoutException("The main thread did not answer in time.");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        // Activities.

        public void Launch()
        {
            var intent = PackageManager.GetLaunchIntentForPackage(PackageName) ?? throw new InvalidOperationException("The app has no [Activity(MainLauncher = true)]");
            RunOnMain(() => StartActivity(intent, null, -1));
        }

        internal void StartActivity(Intent intent, Activity caller, int requestCode)
        {
            var type = intent.Component?.Type;
            if (type == null && intent.Component != null)
                type = AppTypes(typeof(Activity)).FirstOrDefault(t => ComponentName.JavaName(t) == intent.Component.ClassName || t.FullName == intent.Component.ClassName);
            var copy = new Intent(intent);
            // An intent that no app activity handles is only recorded, and only a contact pick
            // gets an answer; Android throws ActivityNotFoundException when nothing resolves an
            // implicit intent.
            if (type == null)
            {
                lock (StartedExternalIntents) StartedExternalIntents.Add(copy);
                if (IsContactPick(copy) && caller != null && requestCode >= 0) Post(() => PickContact(caller, requestCode));
                return;
            }
            // As Android: only a declared activity starts, and a theme must name a style the app's resources hold.
            var declaration = type.GetCustomAttribute<ActivityAttribute>();
            if (declaration == null && !_manifestActivities.Contains(ComponentName.JavaName(type)))
                throw new ActivityNotFoundException($"Unable to find explicit activity class {{{PackageName}/{ComponentName.JavaName(type)}}}; have you declared this activity in your AndroidManifest.xml?");
            if (declaration?.Theme is string theme && theme.StartsWith("@style/") && !Resources.Table.Exists("style", theme.Substring("@style/".Length)))
                throw new Content.Res.Resources.NotFoundException(theme);
            Post(() => Start(type, copy, caller, requestCode));
        }

        void Start(Type type, Intent intent, Activity caller, int requestCode)
        {
            var flags = intent.Flags;
            var top = TopActivity;
            if (flags.HasFlag(ActivityFlags.NewTask | ActivityFlags.ClearTask))
            {
                var old = Activities;
                StartNew(type, intent, caller, requestCode);
                foreach (var a in old.AsEnumerable().Reverse()) Destroy(a);
                return;
            }
            var existing = Activities.LastOrDefault(a => a.GetType() == type && !a.IsFinishing);
            if (flags.HasFlag(ActivityFlags.ClearTop) && existing != null)
            {
                var above = Activities.SkipWhile(a => a != existing).Skip(1).Reverse().ToList();
                if (flags.HasFlag(ActivityFlags.SingleTop))
                {
                    if (top != null) MoveTo(top, Activity.Stage.Started);
                    Resume(existing, intent);
                    foreach (var a in above) Destroy(a);
                    return;
                }
                StartNew(type, intent, caller, requestCode);
                foreach (var a in above.Append(existing)) Destroy(a);
                return;
            }
            // Only the intent's flags choose whether an activity is reused; a launch mode declared
            // on the activity is not looked at here, unlike Android.
            if (flags.HasFlag(ActivityFlags.SingleTop) && top != null && top.GetType() == type && !top.IsFinishing)
            {
                Resume(top, intent);
                return;
            }
            StartNew(type, intent, caller, requestCode);
        }

        // An activity brought back in place of a new one: paused if it is on top, handed the new intent, then resumed.
        static void Resume(Activity activity, Intent intent)
        {
            if (activity.State == Activity.Stage.Resumed) MoveTo(activity, Activity.Stage.Started);
            activity.NewIntent(intent);
            MoveTo(activity, Activity.Stage.Resumed);
        }

        void StartNew(Type type, Intent intent, Activity caller, int requestCode)
        {
            var previous = TopActivity;
            if (previous != null) MoveTo(previous, Activity.Stage.Started);
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            activity.Title = Resources.Table.Text(type.GetCustomAttribute<ActivityAttribute>()?.Label);
            lock (_activities) _activities.Add(activity);
            MoveTo(activity, Activity.Stage.Created);
            if (activity.IsFinishing) return;
            MoveTo(activity, Activity.Stage.Resumed);
            if (previous == null || previous.IsFinishing) return;
            MoveTo(previous, Activity.Stage.Created);
            if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true) previous.Finish();
        }

        internal void Finish(Activity activity) => Post(() =>
        {
            if (activity.State == Activity.Stage.Destroyed) return;
            var wasTop = TopActivity == activity;
            lock (_activities) _activities.Remove(activity);
            MoveTo(activity, Activity.Stage.Started);
            var next = TopActivity;
            if (wasTop && next != null)
            {
                if (activity.Caller == next && activity.RequestCode >= 0)
                    next.ActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                MoveTo(next, Activity.Stage.Resumed);
            }
            Destroy(activity);
        });

        void Destroy(Activity activity)
        {
            activity.IsFinishing = true;
            lock (_activities) _activities.Remove(activity);
            lock (_dialogs) _dialogs.RemoveAll(d => d.Context == activity);
            MoveTo(activity, Activity.Stage.Destroyed);
        }

        static void MoveTo(Activity a, Activity.Stage target)
        {
            while (a.State != target && a.State != Activity.Stage.Destroyed)
            {
                var up = target > a.State;
                a.State = up ? a.State + 1 : a.State == Activity.Stage.Initialized ? Activity.Stage.Destroyed : a.State - 1;
                if (!up) a.StateChanged();
                switch (a.State)
                {
                    case Activity.Stage.Created when up: a.Create(null); break;
                    case Activity.Stage.Started when up: a.Start(); break;
                    case Activity.Stage.Resumed: a.Resume(); break;
                    case Activity.Stage.Started: a.Pause(); break;
                    case Activity.Stage.Created: a.Stop(); break;
                    case Activity.Stage.Initialized:
                        a.State = Activity.Stage.Destroyed;
                        a.Destroy();
                        break;
                }
                if (up) a.StateChanged();
            }
        }

        // Dialogs and permissions.

        internal void ShowDialog(Dialog dialog)
        {
            lock (_dialogs) _dialogs.Add(dialog);
        }

        internal void RemoveDialog(Dialog dialog)
        {
            lock (_dialogs) _dialogs.Remove(dialog);
        }

        internal Permission CheckPermission(string permission)
        {
            // A permission counts as granted only once it is in GrantedPermissions; Android grants
            // normal install-time permissions such as INTERNET without asking.
            lock (GrantedPermissions) return GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }

        /// <summary>Asks the user with a dialog (Allow / Deny) for the permissions not granted yet, then answers the activity.</summary>
        internal void RequestPermissions(Activity activity, string[] permissions, int requestCode) => Post(() =>
        {
            void Answer(bool allow)
            {
                if (allow) lock (GrantedPermissions) GrantedPermissions.UnionWith(permissions);
                activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(CheckPermission).ToArray());
            }
            var missing = permissions.Where(p => CheckPermission(p) == Permission.Denied).ToArray();
            if (missing.Length == 0)
            {
                Answer(true);
                return;
            }
            var dialog = new AlertDialog(activity);
            dialog.SetTitle("Permission");
            dialog.SetMessage($"Allow {PackageName} to use {string.Join(", ", missing.Select(p => p.Split('.').Last()))}?");
            dialog.SetCancelable(false);
            dialog.Buttons[AlertDialog.Positive] = ("Allow", (s, e) => Answer(true));
            dialog.Buttons[AlertDialog.Negative] = ("Deny", (s, e) => Answer(false));
            dialog.Show();
        });

        // Broadcasts, services, widgets, alarms.

        public void Broadcast(string action, string dataUri = null) =>
            RunOnMain(() => DeliverBroadcast(new Intent(action).SetData(dataUri == null ? null : Net.Uri.Parse(dataUri))));

        internal void DeliverBroadcast(Intent intent)
        {
            // Every receiver declared with a matching filter gets an implicit broadcast here;
            // Android 8 and later deliver most implicit broadcasts only to receivers registered at
            // run time.
            var receivers = intent.Component?.Type is Type t ? new[] { t }
                : AppTypes(typeof(BroadcastReceiver)).Where(r => r.GetCustomAttribute<BroadcastReceiverAttribute>() != null &&
                    r.GetCustomAttributes<IntentFilterAttribute>().Any(f => Matches(f, intent)));
            foreach (var type in receivers.ToList())
            {
                // A receiver's exception is reported, and delivery goes on to the next receiver;
                // on Android an uncaught exception in onReceive ends the app's process.
                try { ((BroadcastReceiver)Activator.CreateInstance(type)).OnReceive(Application, intent); }
                catch (Exception e) { Report(e is TargetInvocationException { InnerException: { } inner } ? inner : e); }
            }
        }

        static bool Matches(IntentFilterAttribute f, Intent intent)
        {
            // Only action, scheme, host and path are compared; Android also requires every
            // category of the intent to be in the filter and matches the data's MIME type.
            if (f.Actions == null || !f.Actions.Contains(intent.Action)) return false;
            var data = intent.Data;
            if (f.DataScheme == null) return data == null;
            if (data == null || data.Scheme != f.DataScheme || f.DataHost != null && data.Host != f.DataHost) return false;
            if (f.DataPath == null && f.DataPathPattern == null) return true;
            return data.Path == f.DataPath ||
                f.DataPathPattern != null && Regex.IsMatch(data.Path, "^" + Regex.Escape(f.DataPathPattern).Replace("\\.", ".").Replace("\\*", "*") + "$");
        }

        /// <summary>Delivers a Firebase push with that data to the app's messaging service, started if it is not running.</summary>
        public void Push(IDictionary<string, string> data) => RunOnMain(() =>
        {
            var type = AppTypes(typeof(Firebase.Messaging.FirebaseMessagingService)).FirstOrDefault(t => t.GetCustomAttribute<ServiceAttribute>() != null &&
                t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(Firebase.Messaging.FirebaseMessagingService.MessagingEvent)))
                ?? throw new InvalidOperationException("The app has no Firebase messaging service");
            var message = new Firebase.Messaging.RemoteMessage();
            foreach (var entry in data) message.Data[entry.Key] = entry.Value;
            // The service's exception is only reported, so the app keeps running; on Android an
            // uncaught exception there ends the app's process.
            try { ((Firebase.Messaging.FirebaseMessagingService)RunningService(type)).OnMessageReceived(message); }
            catch (Exception e) { Report(e); }
        });

        Service RunningService(Type type)
        {
            if (_running.TryGetValue(type, out var service)) return service;
            service = (Service)Activator.CreateInstance(type);
            _running[type] = service;
            service.OnCreate();
            return service;
        }

        /// <summary>Starts the app's service the intent names (creating it if it is not running) and hands it the intent on the main thread.</summary>
        internal ComponentName StartService(Intent intent)
        {
            var type = intent.Component?.Type;
            // Only an explicit intent that names a declared service of the app starts one, and
            // anything else gives null; Android 5.0 and later throw IllegalArgumentException for
            // an implicit service intent.
            if (type == null || !typeof(Service).IsAssignableFrom(type) || type.GetCustomAttribute<ServiceAttribute>() == null) return null;
            var copy = new Intent(intent);
            Post(() =>
            {
                var service = RunningService(type);
                service.OnStartCommand(copy, StartCommandFlags.None, ++service.LastStartId);
            });
            return intent.Component;
        }

        internal sealed partial class Widget
        {
            public Type Provider;
            public RemoteViews Views;
            public readonly Dictionary<int, Adapter> Adapters = new Dictionary<int, Adapter>();
        }

        internal sealed partial class Adapter
        {
            public Intent Intent;
            public RemoteViewsService.IRemoteViewsFactory Factory;
            public bool Changed = true;
        }

        /// <summary>Places a widget of the provider (once) and sends it the update broadcast with its id.</summary>
        public void UpdateWidget(string providerClassName)
        {
            var type = AppType(providerClassName, typeof(AppWidgetProvider));
            RunOnMain(() =>
            {
                int id;
                lock (Widgets)
                {
                    id = Widgets.FirstOrDefault(w => w.Value.Provider == type).Key;
                    if (id == 0) Widgets[id = Widgets.Count + 1] = new Widget { Provider = type };
                }
                DeliverBroadcast(new Intent(Application, type).SetAction(AppWidgetManager.ActionAppwidgetUpdate).PutExtra(AppWidgetManager.ExtraAppwidgetIds, new[] { id }));
            });
        }

        /// <summary>Fires the alarms that are due (set for now or earlier), in their order.</summary>
        public void FireAlarms() => RunOnMain(() =>
        {
            var manager = (AlarmManager)GetSystemService(Context.AlarmService);
            List<AlarmManager.Alarm> due;
            lock (manager.Alarms)
            {
                var now = Java.Lang.JavaSystem.CurrentTimeMillis();
                // Due alarms fire here when FireAlarms is called rather than at their time as on
                // Android, and each alarm fired is taken off the list.
                due = manager.Alarms.Where(a => a.TriggerAtMillis <= now).OrderBy(a => a.TriggerAtMillis).ToList();
                manager.Alarms.RemoveAll(due.Contains);
            }
            foreach (var alarm in due) alarm.Operation.Send();
        });
    }
}
