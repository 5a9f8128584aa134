/*
 * Pairs an alarm type with an intrusion system value, mapped from the JSON keys "alarmType" and
 * "intrusionSystem".
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    public class AlarmStatusResponse
    {
        [JsonProperty(PropertyName = "alarmType")]
        public CameraAlarmType AlarmType
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "intrusionSystem")]
        public CameraAlarmIntrusionSystem IntrusionSystem
        {
            get;
            set;
        }
    }
}
