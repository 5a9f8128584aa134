/*
 * Binds the snake_case access_token, refresh_token and id_token fields of an OAuth2 token response
 * to properties through Newtonsoft.Json; a field missing from the JSON leaves its property null.
 */
using Newtonsoft.Json;
namespace NordeLin.Core
{
    public class OAuth2Token
    {
        public OAuth2Token()
        {
        }

        [JsonProperty(PropertyName = "access_token")]
        public string AccessToken
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "refresh_token")]
        public string RefreshToken
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "id_token")]
        public string IdToken
        {
            get;
            set;
        }
    }
}
