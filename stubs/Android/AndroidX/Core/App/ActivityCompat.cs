// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.App;
using Android.Content;
using Device = Android.Host.AndroidDevice;

namespace AndroidX.Core.App
{
    public static partial class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) =>
            Device.Require().RequestPermissions(activity, permissions, requestCode);
    }

    /// <summary>Work is handed to OnHandleWork one intent at a time on a worker thread; the service stops when none is left.</summary>
    public abstract partial class JobIntentService : Service
    {
        public static void EnqueueWork(Context context, Java.Lang.Class cls, int jobId, Intent work) => Device.Require().EnqueueWork(cls.Type, work);

        protected abstract void OnHandleWork(Intent intent);
        internal void HandleWork(Intent intent) => OnHandleWork(intent);
    }
}
