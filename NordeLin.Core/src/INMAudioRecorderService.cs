using System;
using System.Threading.Tasks;

namespace NordeLin.Core
{
    /// <summary>
    /// Records the phone's microphone and hands on the audio encoded for the camera.
    /// </summary>
    public interface INMAudioRecorderService
    {
        event EventHandler<byte[]> AudioDataRecorded;

        int BufferSize { set; }

        Task Initialize(Camera.HWVersion hardwareVersion);
        void Start();
        void Stop();
        void Release();
    }
}
