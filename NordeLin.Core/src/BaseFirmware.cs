/*
 * Describes a device firmware state from JSON: current and available version strings, an
 * up-to-date flag, and an update status read by enum name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace NordeLin.Core
{
    public class BaseFirmware
    {
        [JsonProperty(PropertyName = "current")]
        public string CurrentFirmwareVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Read as given from the JSON and not derived by comparing the two version strings.
        /// </summary>
        [JsonProperty(PropertyName = "upToDate")]
        public bool IsUpToDate
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "update")]
        public string LatestFirmwareVersion
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public FirmwareUpdateStatus FirmwareUpdateStatus
        {
            get;
            set;
        }
    }
}
