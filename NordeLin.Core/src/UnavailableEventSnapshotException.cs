/*
 * Overrides only ExceptionName, so its alert title, message and debug text are the generic HTTP
 * request ones.
 */
using System.Net.Http;
using QuasaDex.Resources.Core;

namespace NordeLin.Core
{
    public class UnavailableEventSnapshotException : GeneralHttpRequestException
    {
        public UnavailableEventSnapshotException(HttpResponseMessage responseMessage) : base(responseMessage)
        {
        }


        public override string ExceptionName => "an unavailable event snapshot exception";
    }

}
