/*
 * JSON model of a camera's wall washer and front light on flags and its front light intensity.
 */
using Newtonsoft.Json;


namespace NordeLin.Core
{
    public class CameraLighting
    {
        [JsonProperty(PropertyName = "wallwasherOn")]
        public bool IsWallWasherLightOn { get; set; }


        [JsonProperty(PropertyName = "frontLightOn")]
        public bool IsFrontLightOn { get; set; }


        /// <summary>
        /// Nullable, so a missing or null value stays distinct from 0.
        /// </summary>
        [JsonProperty(PropertyName = "frontLightIntensity")]
        public float? FrontLightIntensity { get; set; }
    }
}
