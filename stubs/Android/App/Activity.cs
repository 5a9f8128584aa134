// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using System;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Device = Android.Host.AndroidDevice;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    /// <summary>Started by the device from an Intent; its views hang under a content frame.</summary>
    public partial class Activity : ContextWrapper
    {
        internal enum Stage { Destroyed = -1, Initialized, Created, Started, Resumed }

        FrameLayout _content;
        string _title;

        internal Stage State;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;

        public Activity() : base(null) { }

        public Intent Intent { get; set; }
        public bool IsFinishing { get; internal set; }
        public Window Window { get; } = new Window();
        public LayoutInflater LayoutInflater => (LayoutInflater)GetSystemService(LayoutInflaterService);
        internal ViewGroup Content => _content ??= new FrameLayout(this);

        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                TitleChanged(value);
            }
        }

        internal virtual void TitleChanged(string title) { }
        internal virtual void StateChanged() { }

        public virtual void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Content, true);
        }

        public virtual void SetContentView(View view)
        {
            Content.RemoveAllViews();
            Content.AddView(view);
        }

        public View FindViewById(int id) => Content.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Content.FindViewById<T>(id);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        protected virtual void OnNewIntent(Intent intent) { }
        public virtual void OnBackPressed() => Finish();
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        internal void Create(Bundle state) => OnCreate(state);
        internal void Start() => OnStart();
        internal void Resume() => OnResume();
        internal void Pause() => OnPause();
        internal void Stop() => OnStop();
        internal void Destroy() => OnDestroy();
        internal void NewIntent(Intent intent) => OnNewIntent(intent);
        internal void ActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public override void StartActivity(Intent intent) => Device.Require().StartActivity(intent, this, -1);
        public virtual void StartActivityForResult(Intent intent, int requestCode) => Device.Require().StartActivity(intent, this, requestCode);

        public virtual void Finish()
        {
            if (IsFinishing) return;
            IsFinishing = true;
            Device.Require().Finish(this);
        }

        /// <summary>
        /// Does nothing here; Android plays the given animations for the transition.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim) { }

        /// <summary>
        /// Passes only the URI on; projection, selection, its arguments and sort order are ignored
        /// here, whereas Android hands all of them to the content provider.
        /// </summary>
        public ICursor ManagedQuery(Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder) => Device.Require().Query(uri);
    }

    public partial class Application : ContextWrapper
    {
        public Application() : base(null) { }

        public static Content.Context Context => Device.Current?.Application;
        public static SynchronizationContext SynchronizationContext => Device.Current?.Looper.SynchronizationContext;
    }
}
