/*
 * Sends GET and POST requests to the backend and turns JSON text into objects. RestService's
 * GetParsedResponseAsync throws on a failed status before it parses anything.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Requests to the backend.
    /// </summary>
    public interface IRestService
    {
        Task<HttpResponseMessage> GetResponseAsync(Uri url, bool useAuthorization);

        Task<HttpResponseMessage> PostResponseAsync(Uri url, HttpContent content, bool useAuthorization);

        Task<T> ParseResponseFromResponseDataAsync<T>(string responseData);

        Task<T> GetParsedResponseAsync<T>(Uri url, bool useAuthorization);
    }
}
