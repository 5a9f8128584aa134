/*
 * Json.NET shape for a user profile; both Boolean? flags stay null when the JSON value is null or
 * absent, rather than becoming false.
 */
using System;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class User
    {
        public User()
        {
        }

        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }

        [JsonProperty(PropertyName = "firstName")]
        public string FirstName { get; set; }

        [JsonProperty(PropertyName = "lastName")]
        public string LastName { get; set; }

        [JsonProperty(PropertyName = "language")]
        public string Language { get; set; }

        [JsonProperty(PropertyName = "displayName")]
        public string DisplayName { get; set; }

        [JsonProperty(PropertyName = "marketingContact")]
        public Boolean? MarketingContact { get; set; }

        [JsonProperty(PropertyName = "iotThingsIntegration")]
        public Boolean? IsIotThingsIntegrated { get; set; }

        /// <summary>
        /// There is no JsonProperty here, so Json.NET maps it under its own name IsAlexaIntegrated;
        /// it is not derived from IsIotThingsIntegrated.
        /// </summary>
        public bool IsAlexaIntegrated { get; set; }

    }
}
