/*
 * Shows its view model through the EventDetailView layout, set after base creation; unlike several
 * sibling screens it does not set Exported.
 */
using Android.App;
using Android.OS;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Label = "Ixdalin Cam")]
    public class EventDetailView : NordeLinActivity<EventDetailViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.EventDetailView);
        }
    }
}
