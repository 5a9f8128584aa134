using NordeLin.Core;

namespace NordeLin.Core
{
	///<summary>
	/// Viewitem for the light intensity setting.
	/// </summary>
	public class IlluminationSettingsLightIntensityViewItem : IIlluminationSettingsViewItem
	{
		public IlluminationSettingsLightIntensityViewItem (Illumination illumination)
		{
			CameraIllumination = illumination;
			// Brightness is copied once from the general light intensity; later changes to the
			// illumination do not update it.
			Brightness = CameraIllumination.FrontIlluminatorGeneralLightIntensity;
		}

		public Illumination CameraIllumination { get; set; }

		///<summary>
		/// Brightness value to be displayed in the light intensity setting.
		/// </summary>
		public float Brightness { get; set; }
	}
}
