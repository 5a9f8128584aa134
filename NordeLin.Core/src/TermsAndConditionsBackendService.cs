/*
 * Retrieves terms and conditions from a backend over HTTP. The URL provider builds each request
 * URI and the REST service performs the GET. A successful response is either deserialized into a
 * TermsAndConditions or wrapped as its text. A 400 status maps to a specific exception, and any
 * other failure maps to a general one.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

using NordeLin.Library.Core;

namespace NordeLin.Core
{
    public class TermsAndConditionsBackendService : ITermsAndConditionsBackendService
    {
        private readonly IBackendUrlProviderService _backendUrlProviderService;
        private readonly IRestService _restService;

        public TermsAndConditionsBackendService(
            IBackendUrlProviderService backendUrlProviderService,
            IRestService restService)
        {
            _backendUrlProviderService = backendUrlProviderService;
            _restService = restService;
        }

        public async Task<TermsAndConditions> GetTermsAndConditions(string languageId, string deviceType)
        {
            var uri = _backendUrlProviderService.GetTermsAndConditionsUrl(languageId, deviceType);

            // The using block disposes the response on every path, including after the exceptions
            // below are built from it.
            using (var response = await _restService.GetResponseAsync(uri, true))
            {
                if (response.IsSuccessStatusCode)
                {
                    var content = await response.Content.ReadAsStringAsync();
                    // The body is first read as a string and then handed back to the REST service
                    // for deserialization.
                    return await _restService.ParseResponseFromResponseDataAsync<TermsAndConditions>(content);
                }

                // Here a 400 is read as an unrecognized language or device type; other non-success
                // codes fall through to the general exception.
                if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    throw new UnknownLanguageOrDeviceTypeException(response);
                }

                throw ExceptionHelper.AppropriateGeneralException(response);
            }
        }

        public async Task<TermsAndConditions> GetTermsAndConditionsWithChanges(TermsAndConditions termsAndConditions)
        {
            // Only the Identifier shapes the request, so the argument must be non-null.
            var uri = _backendUrlProviderService.GetTermsAndConditionsWithChangesUrl(termsAndConditions.Identifier);

            using (var response = await _restService.GetResponseAsync(uri, true))
            {
                if (response.IsSuccessStatusCode)
                {
                    // Builds a new object instead of altering the argument: the metadata is copied
                    // over and the raw response body becomes Text without being parsed.
                    var dataTermsAndConditions = new TermsAndConditions
                    {
                        Identifier = termsAndConditions.Identifier,
                        DeviceType = termsAndConditions.DeviceType,
                        UserLanguage = termsAndConditions.UserLanguage,
                        Text = await response.Content.ReadAsStringAsync()
                    };

                    return dataTermsAndConditions;
                }

                // For this endpoint, a 400 means the identifier is unknown.
                if (response.StatusCode == HttpStatusCode.BadRequest)
                {
                    throw new UnknownTermsAndConditionsException(response);
                }

                throw ExceptionHelper.AppropriateGeneralException(response);
            }
        }
    }
}
