/*
 * Asks the backend for its feature switches each time the app-rating flag is checked and returns
 * only that flag. Nothing is cached, so every check costs one request.
 */
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// The feature switches the backend sets for the app.
    /// </summary>
    public class FeaturesProcessService : IFeaturesProcessService
    {
        private readonly IRestService _restService;
        private readonly IBackendUrlProviderService _backendUrlProviderService;

        public FeaturesProcessService(IRestService restService, IBackendUrlProviderService backendUrlProviderService)
        {
            _restService = restService;
            _backendUrlProviderService = backendUrlProviderService;
        }

        public async Task<bool> IsAppRatingEnabled()
        {
            var features = await _restService.GetParsedResponseAsync<Features>(_backendUrlProviderService.GetFeaturesUrl(), true);
            return features.IsAppRatingEnabled;
        }
    }
}
