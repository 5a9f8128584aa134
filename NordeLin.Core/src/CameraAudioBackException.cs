using System;

namespace NordeLin.Core
{
    /// <summary>
    /// An unexpected failure of an audio back session, with the failure that caused it.
    /// </summary>
    public class CameraAudioBackException : Exception
    {
        public CameraAudioBackException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
