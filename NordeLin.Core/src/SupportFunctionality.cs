/*
 * Json.NET shape for a support token and its enabled flag, plus a non-serialized display form that
 * splits the token into space-separated four-character blocks.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class SupportFunctionality
    {
        public SupportFunctionality()
        {
        }

        [JsonProperty(PropertyName = "supportToken")]
        public string SupportToken { get; set; }

        [JsonProperty(PropertyName = "supportTokenEnabled")]
        public bool SupportTokenEnabled { get; set; }

        [JsonIgnore]
        public string DisplayableSupportToken
        {
            get
            {
                if (!String.IsNullOrEmpty(SupportToken))
                {
                    String displayedToken = "";

                    // For example, "ABCDEFGHIJ" yields the blocks ABCD, EFGH and IJ, giving "ABCD
                    // EFGH IJ".
                    for (int i = 0; i < SupportToken.Length; i += 4)
                    {
                        int leftLength = SupportToken.Length - i;

                        // Math.Min keeps the short final block within range, and the Trim call
                        // removes the trailing space.
                        displayedToken += SupportToken.Substring(i, Math.Min(4, leftLength)) + " ";
                    }

                    return displayedToken.Trim();
                }

                // A null or empty token falls back to DefaultSupportToken.
                return this.DefaultSupportToken;
            }
        }

        [JsonIgnore]
        public string DefaultSupportToken
        {
            get
            {
                return "";
            }
        }
    }
}
