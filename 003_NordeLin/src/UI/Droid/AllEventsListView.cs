using Android.App;
using MvvmCross.Droid.Views;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Label = "Ixdalin Cam")]
    public class AllEventsListView : MvxActivity<AllEventsListViewModel>
    {
    }
}
