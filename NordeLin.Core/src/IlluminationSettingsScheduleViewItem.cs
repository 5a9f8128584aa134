using NordeLin.Core;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	///<summary>
	/// Viewitem for the section containing the schedule settings.
	/// </summary>
	public class IlluminationSettingsScheduleViewItem : IIlluminationSettingsViewItem
	{
		public IlluminationSettingsScheduleViewItem(Illumination cameraIllumination)
		{
			CameraIllumination = cameraIllumination;
			// Copied once at construction; a null illumination throws here.
			Enabled = cameraIllumination.IsScheduleOn;
		}

		public Illumination CameraIllumination { get; set; }

		///<summary>
		/// Title of the schedule settings.
		/// </summary>
		public string Title { get { return NMResources.GetString ("illumination_settings_schedule_section_header");  } }

		///<summary>
		/// True, if the schedule is on, false otherwise.
		/// </summary>
		public bool Enabled { get; set; }
	}
}
