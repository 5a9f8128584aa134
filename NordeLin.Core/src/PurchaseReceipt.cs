/*
 * Carries a purchase receipt with its product id and app platform, written to JSON under the
 * camelCase names productId, appPlatform and receipt.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class PurchaseReceipt
    {
        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        [JsonProperty(PropertyName = "appPlatform")]
        public string AppPlatform { get; set; }

        [JsonProperty(PropertyName = "receipt")]
        public string Receipt { get; set; }
    }
}
