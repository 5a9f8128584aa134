using System.Net;
using System.Net.Http;

namespace NordeLin.Core
{
    public static class ExceptionHelper
    {
        /// <summary>
        /// The exception for a failed response that no caller handles specially: 401 means the
        /// user is not logged in, any other status a general HTTP failure.
        /// </summary>
        public static GeneralException AppropriateGeneralException(HttpResponseMessage responseMessage)
        {
            if (responseMessage.StatusCode == HttpStatusCode.Unauthorized)
            {
                return new NotLoggedInException(responseMessage.RequestMessage?.RequestUri);
            }

            return new GeneralHttpRequestException(responseMessage);
        }
    }
}
