/*
 * Build-generated Android resource IDs for this library's boolean resources; warning 1591 about
 * missing XML documentation is turned off for these public constants.
 */
#pragma warning disable 1591

namespace QuasaDex.Misc.Droid
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.1.0.5")]
	public partial class Resource
	{
		public partial class Boolean
		{
			public const int NMDeviceInfoServiceIsTabletSmallTabletsAsPhones = 2131034112;
			public const int NMDeviceInfoServiceIsTabletSmallTabletsAsTablets = 2131034113;
		}
	}
}
#pragma warning restore 1591
