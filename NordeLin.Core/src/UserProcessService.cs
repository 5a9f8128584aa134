/*
 * Wraps the two registration requests to the backend. URLs come from the backend URL provider and
 * go out through the rest service. A non-success status is turned into an exception.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// The user's registration with the backend.
    /// </summary>
    public class UserProcessService : IUserProcessService
    {
        private readonly IRestService _restService;
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public UserProcessService(IRestService restService, IBackendUrlProviderService backendUrlProviderService)
        {
            _restService = restService;
            _backendUrlProviderService = backendUrlProviderService;
        }

        public Task<UserRegistrationCheckResult> CheckRegistration()
        {
            // Status check and JSON parsing both happen inside GetParsedResponseAsync. The
            // result's LoginProblems list says what still keeps the user from logging in.
            return _restService.GetParsedResponseAsync<UserRegistrationCheckResult>(_backendUrlProviderService.GetRegistrationCheckUrl(), true);
        }

        public async Task AcceptTermsAndConditions(string termsAndConditionsIdentifier)
        {
            var url = _backendUrlProviderService.GetAcceptTermsAndConditionsUrl(termsAndConditionsIdentifier);
            // The request body is an empty string; the identifier travels in the URL alone. The
            // using block disposes the response after its status is checked.
            using (var response = await _restService.PostResponseAsync(url, new StringContent(string.Empty), true))
            {
                if (!response.IsSuccessStatusCode)
                {
                    // On success no response body is read; otherwise ExceptionHelper picks the
                    // exception to throw for this response.
                    throw ExceptionHelper.AppropriateGeneralException(response);
                }
            }
        }
    }
}
