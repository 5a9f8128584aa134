using System.Linq;
using System.Threading.Tasks;
using QuasaDex.Misc.Core;
using QuasaDex.Misc.Core.Device;

namespace NordeLin.Core
{
	/// <summary>
	/// Service Provides Terms and Condition functionality
	/// </summary>
	
	public class TermsAndConditionsProcessService : ITermsAndConditionsProcessService
	{
		/// <summary>
		/// These strings are sent to the backend as the device type, so they must match the values
		/// it expects.
		/// </summary>
		private const string DeviceTypeIos = "IOS";
		private const string DeviceTypeAndroid = "ANDROID";

		private readonly IUserProcessService _userProcessService;
		private readonly ITermsAndConditionsBackendService _termsAndConditionsBackendService;
		private readonly INMDeviceInfoService _deviceInfoService;

		public TermsAndConditionsProcessService(
			IUserProcessService userProcessService,
			ITermsAndConditionsBackendService termsAndConditionsBackendService,
			INMDeviceInfoService deviceInfoService)
		{
			_userProcessService = userProcessService;
			_termsAndConditionsBackendService = termsAndConditionsBackendService;
			_deviceInfoService = deviceInfoService;
		}

		/// <summary>
		/// Checks whether the user has accepted the latest terms and conditions
		/// </summary>
		/// <returns>True if the latest terms and conditions are accepted</returns>
		public async Task<bool> HasUserAcceptedLatestTermsAndConditions()
		{
			// The acceptance state comes from a full registration check each time, so every call
			// makes that request.
			var registrationCheckResult = await _userProcessService.CheckRegistration();

			// Only the NOT_ACCEPTED_VALID_TC problem counts here; other login problems still yield
			// true. An empty problem list also means the terms are treated as accepted.
			var hasUserAcceptedLatestTermsAndConditions = !registrationCheckResult
				.LoginProblems
				.Where(p => p == UserRegistrationCheckResult.OAuthLoginProblems.NOT_ACCEPTED_VALID_TC)
				.Any();

			return hasUserAcceptedLatestTermsAndConditions;
		}

		/// <summary>
		/// Get the latest terms and conditions
		/// </summary>
		/// <param name="languageId">Language code</param>
		/// <returns>Terms and conditions</returns>
		public async Task<TermsAndConditions> GetLatestTermsAndConditions(string languageId)
		{
			// Any platform other than Android, not just iOS, requests the iOS terms.
			string deviceType = DeviceTypeIos;
			if (_deviceInfoService.Platform == NMPlatform.Android)
			{
				deviceType = DeviceTypeAndroid;
			}

			var termsAndConditions = await _termsAndConditionsBackendService.GetTermsAndConditions(languageId, deviceType);

			return termsAndConditions;
		}

		/// <summary>
		/// Fills a existing terms and conditions with highlighted changes
		/// </summary>
		/// <param name="termsAndConditions">Existing terms and conditions</param>
		/// <returns>Terms and conditions</returns>
		public async Task<TermsAndConditions> GetLatestTermsAndConditionsWithChanges(TermsAndConditions termsAndConditions)
		{
			// The result comes from the backend; the passed-in terms are not changed here.
			var termsAndConditionsWithChanges =
				await _termsAndConditionsBackendService.GetTermsAndConditionsWithChanges(termsAndConditions);

			return termsAndConditionsWithChanges;
		}
	}
}
