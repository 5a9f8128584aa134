/*
 * Writes whether the user accepted the terms and conditions as one boolean user preference under a
 * fixed key.
 */
using QuasaDex.Data.Core.UserPreferences;

namespace NordeLin.Core
{
    /// <summary>
    /// Keeps the user's authorization state in the user preferences.
    /// </summary>
    public class EnsureAuthorizationService : IEnsureAuthorizationService
    {
        /// <summary>
        /// Changing this key makes any value stored under the old key unreachable through this
        /// service.
        /// </summary>
        private const string TermsAndConditionsAcceptedKey = "termsAndConditionsAccepted";

        private readonly INMUserPreferencesService _userPreferencesService;

        public EnsureAuthorizationService(INMUserPreferencesService userPreferencesService)
        {
            _userPreferencesService = userPreferencesService;
        }

        public void TermsAndConditionsAccepted(bool accepted)
        {
            _userPreferencesService.PutBool(TermsAndConditionsAcceptedKey, accepted);
        }
    }
}
