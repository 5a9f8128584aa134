using System;
using System.Collections.Generic;
using MvvmCross.Core.ViewModels;
using QuasaDex.Resources.Core;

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

        /// <summary>
        /// The errors of the group, from the strings "&lt;group&gt;_error_&lt;n&gt;_problem", "_solution" and
        /// "_image" (group in lower case), numbered from 1 up to the first number with no problem text.
        /// </summary>
        public IList<WifiDetailErrorViewItem> Errors { get; } = new List<WifiDetailErrorViewItem>();

        public void Init(Camera.HWVersion cameraType, bool isChangingWifi, string ssid, string scanId, string wifiConfigToken, CommissioningErrorGroup errorGroup)
        {
            CameraType = cameraType;
            ErrorGroup = errorGroup;
            for (var n = 1; ; n++)
            {
                var key = $"{errorGroup.ToString().ToLowerInvariant()}_error_{n}_";
                var problem = NMResources.GetString(key + "problem");
                if (problem == key + "problem")
                    break;
                Errors.Add(new WifiDetailErrorViewItem
                {
                    Problem = problem,
                    Solution = NMResources.GetString(key + "solution"),
                    ImageResource = NMResources.GetString(key + "image")
                });
            }
        }

        public abstract string Title { get; }
        public abstract string HeaderTitleText { get; }
        public abstract IMvxCommand CloseCommand { get; }
        public abstract bool TitleLabelHidden { get; }

        public abstract Action GetDetailCommand(string problem, string solution, string imageResource, string solutionButtonText, bool isWifiStrengthDetail = false, int wifiStrengthPercentage = 0);
    }
}
