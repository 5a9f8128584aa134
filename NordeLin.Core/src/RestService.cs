using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    /// <summary>
    /// Sends the app's requests to the backend and reads its JSON answers. Sign-in is not part of
    /// this app, so no request carries a token.
    /// </summary>
    public class RestService : IRestService
    {
        private static readonly HttpClient Client = new HttpClient();

        public Task<HttpResponseMessage> GetResponseAsync(Uri url, bool useAuthorization)
        {
            return Client.GetAsync(url);
        }

        public Task<HttpResponseMessage> PostResponseAsync(Uri url, HttpContent content, bool useAuthorization)
        {
            return Client.PostAsync(url, content);
        }

        public Task<T> ParseResponseFromResponseDataAsync<T>(string responseData)
        {
            return Task.FromResult(JsonConvert.DeserializeObject<T>(responseData));
        }

        /// <summary>
        /// Gets the URL and parses its answer; a failed response becomes the appropriate exception.
        /// </summary>
        public async Task<T> GetParsedResponseAsync<T>(Uri url, bool useAuthorization)
        {
            using (var response = await GetResponseAsync(url, useAuthorization))
            {
                if (!response.IsSuccessStatusCode)
                {
                    throw ExceptionHelper.AppropriateGeneralException(response);
                }

                return await ParseResponseFromResponseDataAsync<T>(await response.Content.ReadAsStringAsync());
            }
        }
    }
}
