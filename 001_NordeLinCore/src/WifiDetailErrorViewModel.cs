using System;
using MvvmCross.Core.ViewModels;

namespace NordeLin.Core
{
    /// <summary>
    /// A screen explaining a group of errors met while connecting a camera to Wi-Fi; each error
    /// opens a detail screen through GetDetailCommand.
    /// </summary>
    public abstract class WifiDetailErrorViewModel : RALRAREXViewModel
    {
        protected WifiDetailErrorViewModel(IWifiConfigDataService wifiConfigDataService)
        {
        }

        public Camera.HWVersion CameraType { get; private set; }

        public CommissioningErrorGroup ErrorGroup { get; private set; }

        public void Init(Camera.HWVersion cameraType, bool isChangingWifi, string ssid, string scanId, string wifiConfigToken, CommissioningErrorGroup errorGroup)
        {
            CameraType = cameraType;
            ErrorGroup = errorGroup;
        }

        public abstract string Title { get; }
        public abstract string HeaderTitleText { get; }
        public abstract IMvxCommand CloseCommand { get; }
        public abstract bool TitleLabelHidden { get; }

        public abstract Action GetDetailCommand(string problem, string solution, string imageResource, string solutionButtonText, bool isWifiStrengthDetail = false, int wifiStrengthPercentage = 0);
    }
}
