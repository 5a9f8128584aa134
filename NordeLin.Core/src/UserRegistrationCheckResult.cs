using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NordeLin.Core
{
    /// <summary>
    /// The backend's answer to a registration check: what still keeps the user from logging in.
    /// </summary>
    public class UserRegistrationCheckResult
    {
        public enum OAuthLoginProblems
        {
            NOT_ACCEPTED_VALID_TC
        }

        [JsonProperty(PropertyName = "loginProblems", ItemConverterType = typeof(StringEnumConverter))]
        public IList<OAuthLoginProblems> LoginProblems { get; set; } = new List<OAuthLoginProblems>();
    }
}
