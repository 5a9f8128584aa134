/*
 * Supplies localized text, platform-specific image names and three navigation commands for a
 * screen where the user picks which kind of camera to add. The indoor and outdoor choices open the
 * same camera-ready view model and differ only in the hardware version they pass. The Gen2 choice
 * opens a separate QR-code tutorial instead. Every getter is evaluated again on each read.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using QuasaDex.Misc.Core.Device;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class AddingCameraSelectionViewModel : RALRAREXViewModel
    {
        public string Title => NMResources.GetString("commissioning_animation_title");

        /// <summary>
        /// On Android the image name is lowercase with underscores, and on any other platform it is
        /// camel case; the device info service is resolved from the container on every read.
        /// </summary>
        public string Gen2ImageString => Mvx.Resolve<INMDeviceInfoService>().Platform == QuasaDex.Misc.Core.NMPlatform.Android ? "img_gen2_indoor_camera" : "imgGen2IndoorCamera";
        public string Gen2Title => NMResources.GetString("commissioning_animation_gen2_title");
        public string Gen2SubTitle => NMResources.GetString("commissioning_animation_gen2_subtitle");

        public string IndoorImageString => Mvx.Resolve<INMDeviceInfoService>().Platform == QuasaDex.Misc.Core.NMPlatform.Android ? "img_indoor_camera" : "imgIndoorCamera";
        public string IndoorTitle => NMResources.GetString("commissioning_animation_indoor_title");
        public string IndoorSubTitle => NMResources.GetString("commissioning_animation_indoor_subtitle");

        public string OutdoorImageString => Mvx.Resolve<INMDeviceInfoService>().Platform == QuasaDex.Misc.Core.NMPlatform.Android ? "img_outdoor_camera" : "imgOutdoorCamera";
        public string OutdoorTitle => NMResources.GetString("commissioning_animation_outdoor_title");
        public string OutdoorSubTitle => NMResources.GetString("commissioning_animation_outdoor_subtitle");

        /// <summary>
        /// This one name is used on all platforms, unlike the camera images.
        /// </summary>
        public string DetailImageString => "disclosureIndicator";

        public IMvxCommand Gen2CommissioningCommand
        {
            // Each read builds a new MvxCommand, so two bindings get distinct instances.
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<CommissioninigGen2QrCodeTutorialViewModel>();
                });
            }
        }

        public IMvxCommand IndoorCommissioningCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    // MvvmCross turns the anonymous object's property name, hwVersion, into the
                    // navigation parameter key.
                    ShowViewModel<CommissioningAnimationCameraReadyViewModel>(new { hwVersion = Camera.HWVersion.INDOOR });
                });
            }
        }

        public IMvxCommand OutdoorCommissioningCommand
        {
            get
            {
                return new MvxCommand(() =>
                {
                    ShowViewModel<CommissioningAnimationCameraReadyViewModel>(new { hwVersion = Camera.HWVersion.OUTDOOR });
                });
            }
        }

        public AddingCameraSelectionViewModel()
        {
        }
    }
}
