// Part of the plain stand-in for the Android platform (as Xamarin.Android binds it).
using Android.Host;

namespace Android.Media
{
    public enum AudioSource { Mic = 1 }
    public enum ChannelIn { Mono = 16 }
    public enum Encoding { Pcm16bit = 2 }

    /// <summary>Records the device's microphone (what the host gave <see cref="AndroidDevice.Speak"/>), between StartRecording and Stop.</summary>
    public partial class AudioRecord : Java.Lang.Object
    {
        readonly AndroidDevice _device = AndroidDevice.Require();
        volatile bool _recording;

        public AudioRecord(AudioSource audioSource, int sampleRateInHz, ChannelIn channelConfig, Encoding audioFormat, int bufferSizeInBytes) { }

        public void StartRecording() => _recording = true;
        public void Stop() => _recording = false;
        public void Release() => _recording = false;

        public int Read(short[] audioData, int offsetInShorts, int sizeInShorts) =>
            _recording ? _device.Listen(audioData, offsetInShorts, sizeInShorts, () => _recording) : 0;
    }
}
