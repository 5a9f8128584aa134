/*
 * Gives the detail view opened from the camera blinking-codes help screen its own header text and
 * visibility flags, overriding the Wi-Fi error detail defaults.
 */
using QuasaDex.Network.Core;
using QuasaDex.Resources.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace NordeLin.Core
{
    public class CameraBlinkingCodesErrorDetailHelpViewModel : WifiDetailErrorDetailViewModel
    {
        public override string Header => NMResources.GetString("camera_blinking_codes_help_header");
        public override bool HeaderLabelHidden => false;
        public override bool SolutionButtonVisibility => true;
    }
}
