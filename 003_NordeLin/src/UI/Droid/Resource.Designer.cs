#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("NordeLin.UI.Droid.Resource", IsApplication = true)]

namespace NordeLin.UI.Droid
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.0.5")]
	public partial class Resource
	{
		static Resource()
		{
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public partial class Attribute
		{
			public const int progress = 2130968576;
			public const int shape_color = 2130968577;
			public const int shape_length = 2130968578;
			public const int shape_stroke = 2130968579;
			public const int shape_type = 2130968580;
		}

		public partial class Id
		{
			public const int ControlSettingsToolbar = 2131361792;
			public const int webView = 2131361793;
			public const int helpEntriesListView = 2131362560;
			public const int qrCodeImageView = 2131362561;
		}

		public partial class Layout
		{
			public const int CameraBlinkingCodesErrorDetailHelpView = 2131427328;
			public const int CameraListItem = 2131427329;
			public const int CameraListView = 2131427330;
			public const int CommissioningAnimationCameraReadyView = 2131427331;
			public const int SettingsTermsAndConditionsView = 2131427332;
			public const int SplashView = 2131427333;
			public const int CameraHelpView = 2131428096;
			public const int WebViewView = 2131428097;
			public const int WifiDetailQRCodeView = 2131428098;
			public const int AddingCameraSelectionView = 2131428099;
		}

		public partial class Styleable
		{
			public static int[] GoalProgressBar = new int[] { Attribute.progress, Attribute.shape_length, Attribute.shape_color, Attribute.shape_stroke, Attribute.shape_type };
			public const int GoalProgressBar_progress = 0;
			public const int GoalProgressBar_shape_length = 1;
			public const int GoalProgressBar_shape_color = 2;
			public const int GoalProgressBar_shape_stroke = 3;
			public const int GoalProgressBar_shape_type = 4;
		}
	}
}
#pragma warning restore 1591
