/*
 * Maps a JSON object whose "url" member holds four strings: "app", "redirect", "authorization" and
 * "fallback".
 */
using Newtonsoft.Json;

namespace NordeLin.Core
{
	public class AlexaAppUrl
	{
		[JsonProperty("url")]
		public Url Url
		{
			set;
			get;
		}
	}

	/// <summary>
	/// Each property stays null when its key is absent from the JSON.
	/// </summary>
	public class Url
	{
		[JsonProperty("app")]
		public string App
		{
			set;
			get;
		}

		[JsonProperty("redirect")]
		public string Redirect
		{
			set;
			get;
		}

		[JsonProperty("authorization")]
		public string Authorization
		{
			set;
			get;
		}

		[JsonProperty("fallback")]
		public string Fallback
		{
			set;
			get;
		}
	}
}
