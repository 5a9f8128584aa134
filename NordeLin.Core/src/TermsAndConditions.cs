/*
 * Json.NET shape for a terms text tagged with an identifier, a user language and a device type;
 * all four are plain strings with camel-case JSON names.
 */
using System;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class TermsAndConditions
    {
        public TermsAndConditions()
        {
        }

        [JsonProperty(PropertyName = "identifier")]
        public String Identifier { get; set; }

        [JsonProperty(PropertyName = "userLanguage")]
        public string UserLanguage { get; set; }

        [JsonProperty(PropertyName = "deviceType")]
        public string DeviceType { get; set; }

        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }
    }
}
