#pragma warning disable 1591

namespace NordeLin.Shared
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.0.5")]
	public partial class Resource
	{
		public partial class Layout
		{
			public const int WhatsNewPageView = 2131428100;
		}
	}
}
#pragma warning restore 1591
