#pragma warning disable 1591

namespace NordeLin.UI.Droid
{
	/// <summary>
	/// Helper class that holds all assets from the /Resources folder. Access these constants using, e.g. <code>Resource.String.my_string</code>
	/// </summary>
	public partial class Resource
	{
		public partial class Dimension
		{
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Dimension() {}
		}
	}
}
#pragma warning restore 1591
