using MvvmCross.Platform;

namespace NordeLin.Core
{
	/// <summary>
	/// Data service for handling support functionality.
	/// </summary>
	public class SupportFunctionalityDataService : ISupportFunctionalityDataService
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SupportFunctionalityDataService"/> class.
		/// </summary>
		public SupportFunctionalityDataService()
		{
		}
			
		#region ISupportFunctionalityDataService impementation

		/// <summary>
		/// Null until set; the constructor does not fill it in.
		/// </summary>
		public SupportFunctionality SupportFunctionalityData { get; set; }
		
		#endregion
	}
}
