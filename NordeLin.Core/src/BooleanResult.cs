/*
 * Wraps a single boolean returned in JSON under the key "result".
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class BooleanResult
    {
        public BooleanResult()
        {
        }
        [JsonProperty(PropertyName = "result")]
        public bool Result
        {
            get;
            set;
        }
    }
}
