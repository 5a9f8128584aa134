/*
 * Exposes light-override flags computed from the current camera, plus an externally set toggle
 * command, for an outdoor camera-detail controls item.
 */
using System.Linq.Expressions;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    public class CameraDetailOutdoorControlsViewItem : BaseCameraDetailControlsViewItem
    {
        public override Camera Camera
        {
            get => base.Camera;
            set
            {
                base.Camera = value;
                // The flags are computed on each read, so without these notifications bound views
                // would keep showing the previous camera's state.
                RaisePropertyChanged(() => IsLightOverrideHidden);
                RaisePropertyChanged(() => IsLightOverrideEnabled);
                RaisePropertyChanged(() => IsLightOverrideSelected);
            }
        }

		public bool IsLightOverrideHidden => base.Camera.HardwareVersion == NordeLin.Core.Camera.HWVersion.INDOOR;

        public bool IsLightOverrideEnabled => Camera.IsLightSupported() && Camera.IsPresumablyOnline();

        public bool IsLightOverrideSelected => Camera.CameraLighting.IsFrontLightOn;

        public IMvxCommand ToggleLightOverrideCommand { get; set; }
    }
}
