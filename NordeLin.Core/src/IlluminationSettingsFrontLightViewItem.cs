using NordeLin.Core;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	///<summary>
	/// Viewitem for the front light settings entry.
	/// Contains the setting value for the front light settings, a title and an image.
	/// </summary>
	public class IlluminationSettingsFrontLightViewItem : IIlluminationSettingsViewItem
	{			
		public IlluminationSettingsFrontLightViewItem (Illumination illumination)
		{
			CameraIllumination = illumination;
			// Enabled is copied once; later changes to the illumination do not update it.
			Enabled = CameraIllumination.FrontIlluminatorInGeneralLightOn;
		}

		public Illumination CameraIllumination { get; set; }

		///<summary>
		/// Title for the front light setting.
		/// </summary>
		public string Title { get { return NMResources.GetString ("illumination_settings_front_light_title"); } }

		///<summary>
		/// Image string for the front light setting.
		/// </summary>
		public string ImageString { get { return "icFrontlamp"; } }

		///<summary>
		/// True if the setting is on, false otherwise.
		/// </summary>
		public bool Enabled { get; set; }
	}
}
