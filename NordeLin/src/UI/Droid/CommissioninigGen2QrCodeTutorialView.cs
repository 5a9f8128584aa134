/*
 * A screen for its view model that other apps cannot start; it sets no layout here.
 */
using Android.App;
using NordeLin.Core;

namespace NordeLin.UI.Droid
{
    [Activity(Label = "Ixdalin Cam", Exported = false)]
    public class CommissioninigGen2QrCodeTutorialView : NordeLinActivity<CommissioninigGen2QrCodeTutorialViewModel>
    {
    }
}
