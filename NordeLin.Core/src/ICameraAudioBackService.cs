using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Talking through a camera: the phone's microphone streamed to the camera's loudspeaker.
    /// </summary>
    public interface ICameraAudioBackService
    {
        event EventHandler AudioBackSessionClosed;

        Task EstablishAudioBackConnection(Camera camera);
        Task<bool> StartAudioBackRecordingSession(Camera camera);
        Task StopAudioBackRecordingSession();
        Task ReleaseAudioBackRecordingSession();
    }
}
