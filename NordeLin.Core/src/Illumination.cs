/*
 * Holds an outdoor camera's light settings: how the light schedule is followed, whether the
 * schedule is on, and the front light's general on state and intensity.
 */
namespace NordeLin.Core
{
    /// <summary>
    /// The light settings of an outdoor camera.
    /// </summary>
    public class Illumination
    {
        public enum ScheduleStatusOption
        {
            AmbientLightAndSchedule,
            FollowSchedule
        }

        public ScheduleStatusOption ScheduleStatus { get; set; }

        public bool IsScheduleOn { get; set; }

        public bool FrontIlluminatorInGeneralLightOn { get; set; }

        public float FrontIlluminatorGeneralLightIntensity { get; set; }
    }
}
