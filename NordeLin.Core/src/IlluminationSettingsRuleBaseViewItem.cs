using System.Collections.Generic;
using NordeLin.Core;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	///<summary>
	/// Viewitem for the rule base section.
	/// Contains a setting and a description.
	/// </summary>
	public class IlluminationSettingsRuleBaseViewItem : IIlluminationSettingsViewItem
	{
		public IlluminationSettingsRuleBaseViewItem (Illumination cameraIllumination)
		{
			CameraIllumination = cameraIllumination;				
			Dictionary<int, string> ruleBases = new Dictionary<int, string> ();
            // Key 0 is darkness and key 1 is time; the view uses these keys as the picker values.
            ruleBases.Add (0, NMResources.GetString ("rule_base_darkness_text"));
            ruleBases.Add (1, NMResources.GetString ("rule_base_time_text"));
			RuleBases = ruleBases;
		}

		public Illumination CameraIllumination { get; set; }

		///<summary>
		/// True if the rule base should be follow time, false otherwise.
		/// </summary>
		public bool IsRuleBaseTime { get { return CameraIllumination != null && CameraIllumination.ScheduleStatus == Illumination.ScheduleStatusOption.FollowSchedule; } }

		///<summary>
		/// Key value pairs of rule bases and descriptions.
		/// </summary>
		public IDictionary<int, string> RuleBases { get; set; }

		///<summary>
		/// Description for the time rule base.
		/// </summary>
		public string RuleBaseTimeLabel { get { return NMResources.GetString ("rule_base_time_text"); } }

		///<summary>
		/// Description for the darkness rule base.
		/// </summary>
		public string RuleBaseDarknessLabel { get { return NMResources.GetString ("rule_base_darkness_text"); } }
	}
}
