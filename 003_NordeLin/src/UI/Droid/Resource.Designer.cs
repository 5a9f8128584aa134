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

		public partial class Id
		{
			public const int ControlSettingsToolbar = 2131361792;
			public const int webView = 2131361793;
		}

		public partial class Layout
		{
			public const int CameraListItem = 2131427328;
			public const int CameraListView = 2131427329;
			public const int SettingsTermsAndConditionsView = 2131427330;
			public const int SplashView = 2131427331;
		}
	}
}
#pragma warning restore 1591
