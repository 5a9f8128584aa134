/*
 * Firmware model that adds a change log, read from JSON as string-to-string pairs, to
 * BaseFirmware.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NordeLin.Core
{
    public class FirmwareInfo : BaseFirmware
    {
        public FirmwareInfo()
        {

        }

        [JsonProperty(PropertyName = "changeLog")]
        public IDictionary<string, string> ChangeLog { get; set; }
    }
}
