using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
	/// <summary>
	/// The backend could not reach the camera a change was meant for.
	/// </summary>
	public class GeneralOfflineCameraException : GeneralHttpRequestException
	{
		public GeneralOfflineCameraException(HttpResponseMessage responseMessage) : base(responseMessage)
		{
		}


		public override string ExceptionName => "a general offline camera exception";
		public override string AlertTitle => NMResources.GetString("camera_unavailable_title");
	}
}
