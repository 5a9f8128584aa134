// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).

namespace Android.Gms.Tasks
{
    /// <summary>A Play services task, complete when it is made.</summary>
    public partial class Task : Java.Lang.Object
    {
        internal Task(Java.Lang.Object result) { Result = result; }
        public Java.Lang.Object Result { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static partial class TasksExtensions
    {
        public static System.Threading.Tasks.Task<TResult> AsAsync<TResult>(this Tasks.Task task) where TResult : Java.Lang.Object =>
            System.Threading.Tasks.Task.FromResult((TResult)task.Result);
    }
}
