/*
 * Shows camera blinking-codes help using the Wi-Fi error view model's logic, with its own title,
 * header and close behaviour. Each detail command opens the blinking-codes detail view.
 */
using System;
using QuasaDex.Network.Core;
using QuasaDex.Resources.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using QuasaDex.Misc.Core;

namespace NordeLin.Core
{
	public class CameraBlinkingCodesHelpViewModel : WifiDetailErrorViewModel
	{
		public CameraBlinkingCodesHelpViewModel(IWifiConfigDataService wifiConfigDataService) : base(wifiConfigDataService)
		{
		}

		/// <summary>
		/// Only the hardware version is supplied by the caller; every other Init argument is fixed
		/// here, including the first-generation QR scanning error group.
		/// </summary>
		public void init(Camera.HWVersion cameraType) => Init(cameraType, false, null, null, null, CommissioningErrorGroup.FirstGenQRScanning);

		public override string Title => NMResources.GetString("camera_blinking_codes_help_title");
		public override string HeaderTitleText => NMResources.GetString("camera_blinking_codes_help_header");
		public override IMvxCommand CloseCommand => new MvxCommand(() => Close(this));
		public override bool TitleLabelHidden => true;
		/// <summary>
		/// solutionButtonText and the Wi-Fi strength arguments are dropped; only problem, solution
		/// and imageResource reach the detail view.
		/// </summary>
		public override Action GetDetailCommand(string problem, string solution, string imageResource, string solutionButtonText, bool isWifiStrengthDetail = false, int wifiStrengthPercentage = 0) => () => ShowViewModel<CameraBlinkingCodesErrorDetailHelpViewModel>(new
		{
			problem = problem,
			solution = solution,
			imageResource = imageResource
		});
	}
}
