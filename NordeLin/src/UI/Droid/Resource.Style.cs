#pragma warning disable 1591

namespace NordeLin.UI.Droid {
	
	
	/// <summary>Fake resource class to allow MS Android code to compile.</summary>
	public partial class Resource {
        public partial class Style
        {
            static Style()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }
    }
}
#pragma warning restore 1591
