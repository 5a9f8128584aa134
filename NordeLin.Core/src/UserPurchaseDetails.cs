/*
 * Json.NET shape for one purchase record: product and platform ids, a list of camera ids, a status
 * and three Int64 time fields.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace NordeLin.Core
{
    public class UserPurchaseDetails
    {
        [JsonProperty(PropertyName = "id")]
        public string PurchaseId { get; set; }

        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        [JsonProperty(PropertyName = "appPlatform")]
        public string AppPlatform { get; set; }

        [JsonProperty(PropertyName = "type")]
        public SubscriptionType Type { get; set; }

        /// <summary>
        /// The JSON key cameraIds maps onto VideoInputIds.
        /// </summary>
        [JsonProperty(PropertyName="cameraIds")]
        public IList<string> VideoInputIds { get; set; }

        /// <summary>
        /// StringEnumConverter reads and writes Status as its enum member name rather than a
        /// number; Type has no converter, so it uses Json.NET's default enum handling.
        /// </summary>
        [JsonProperty(PropertyName = "status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public UserPurchaseStatus Status { get; set; }

        [JsonProperty(PropertyName = "timestamp")]
        public Int64 Timestamp { get; set; }

        [JsonProperty(PropertyName = "supscriptionStart")]
        public Int64 SupscriptionStart { get; set; }

        [JsonProperty(PropertyName = "supscriptionEnd")]
        public Int64 SupscriptionEnd { get; set; }
    }
}
