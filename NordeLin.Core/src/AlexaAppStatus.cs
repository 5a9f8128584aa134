/*
 * Wraps one boolean read from or written to the JSON key "status".
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
	public class AlexaAppStatus
	{
		[JsonProperty("status")]
		public bool Status
		{
			get;
			set;
		}
	}
}
