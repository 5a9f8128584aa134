/*
 * JSON model of a camera's pan state with value equality: two instances are equal when all four
 * serialized fields match, and the hash mixes those same fields.
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
    /// <summary>
    /// OptIn means only members marked JsonProperty are read or written.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class CameraPanningInfo
    {
        public CameraPanningInfo ()
        {
        }

        [JsonProperty(PropertyName = "currentAbsolutePosition")]
        public int CurrentAbsolutePosition { get; set; }

        [JsonProperty(PropertyName = "panLimit")]
        public int PanLimit { get; set; }

        [JsonProperty(PropertyName = "cameraStoppedAtLimit")]
        public bool CameraStoppedAtLimit { get; set; }

        [JsonProperty(PropertyName = "estimatedTimeToCompletion")]
        public int EstimatedTimeToCompletion { get; set; }

        /// <summary>
        /// Returns false for null or for any object that is not a CameraPanningInfo or a subclass
        /// of it.
        /// </summary>
        public override bool Equals (object obj)
        {
            var cameraPanningInfo = obj as CameraPanningInfo;
            return cameraPanningInfo != null &&
            this.CurrentAbsolutePosition == cameraPanningInfo.CurrentAbsolutePosition &&
            this.PanLimit == cameraPanningInfo.PanLimit &&
            this.CameraStoppedAtLimit == cameraPanningInfo.CameraStoppedAtLimit &&
            this.EstimatedTimeToCompletion == cameraPanningInfo.EstimatedTimeToCompletion;
        }

        public override int GetHashCode ()
        {
            // Lets the multiply wrap on overflow. Example with position 5, limit 10, stopped true
            // and time 0: hash 5, then 1985^10=1995, then 792015^1=792014, then 314429558.
            unchecked {
                var hash = 0;
                hash = hash * 397 ^ CurrentAbsolutePosition.GetHashCode();
                hash = hash * 397 ^ PanLimit.GetHashCode();
                hash = hash * 397 ^ CameraStoppedAtLimit.GetHashCode();
                hash = hash * 397 ^ EstimatedTimeToCompletion.GetHashCode();
                return hash;
            }
        }

        /// <summary>
        /// Returns false when obj1 is null, even if obj2 is null too; otherwise it defers to the
        /// instance Equals.
        /// </summary>
        public static bool Equals (CameraPanningInfo obj1, CameraPanningInfo obj2)
        {
            if (obj1 == null) {
                return false;
            }
            return obj1.Equals (obj2);
        }
    }
}
