using NordeLin.Core;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	///<summary>
	/// Viewitem for the automatic light off settings entry of the illumination settings.
	/// </summary>
	public class IlluminationSettingsAutomaticLightOffViewItem : IIlluminationSettingsViewItem
	{
		public IlluminationSettingsAutomaticLightOffViewItem (Illumination illumination)
		{
			CameraIllumination = illumination;
			// Enabled is true only for AmbientLightAndSchedule; every other schedule status shows
			// the setting as off. A null illumination throws here.
			Enabled = CameraIllumination.ScheduleStatus == Illumination.ScheduleStatusOption.AmbientLightAndSchedule;
		}

		public Illumination CameraIllumination { get; set; }

		///<summary>
		/// Title for the possibility to toggle the the setting of automatic light off.
		/// </summary>
		public string Title { get { return NMResources.GetString ("illumination_settings_automatic_light_off_title"); } }

		///<summary>
		/// True if the setting is on, false otherweise.
		/// </summary>
		public bool Enabled { get; set; }
	}
}
