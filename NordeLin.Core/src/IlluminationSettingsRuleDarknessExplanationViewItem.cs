using NordeLin.Core;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	///<summary>
	/// Viewitem responsible for the rule darkness explanation when the rule base setting is on darkness.
	/// </summary>
	public class IlluminationSettingsRuleDarknessExplanationViewItem : IIlluminationSettingsViewItem
	{
		/// <summary>
		/// Holds only the illumination and a fixed explanation text from resources.
		/// </summary>
		public IlluminationSettingsRuleDarknessExplanationViewItem (Illumination cameraIllumination)
		{
			CameraIllumination = cameraIllumination;
		}

		public Illumination CameraIllumination { get; set; }

		///<summary>
		/// Rule darkness explanation text.
		/// </summary>
		public string ExplanationText { get { return NMResources.GetString ("illumination_settings_rule_darkness_explanation"); } }
	}
}
