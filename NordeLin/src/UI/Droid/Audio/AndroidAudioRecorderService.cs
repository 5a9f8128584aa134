/*
 * BufferSize must be set before Initialize, which checks the record permission and creates the
 * recorder with a buffer sized from it. Start then runs a background thread that reads, adjusts
 * the gain, encodes and raises AudioDataRecorded until Stop clears the flag and joins the thread.
 * Release stops and frees the recorder, and Start does nothing again until Initialize runs. The
 * flag is volatile so the loop sees the write Stop makes on another thread.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Media;
using NordeLin.Core;

namespace NordeLin.UI.Droid.Audio
{
    /// <summary>
    /// Records the microphone at 8 kHz, 16-bit mono, evens out its level and hands it on as
    /// G.711 mu-law, one byte a sample, BufferSize samples at most per AudioDataRecorded.
    /// </summary>
    public class AndroidAudioRecorderService : INMAudioRecorderService
    {
        private const int SampleRateInHz = 8000;

        private readonly G711UCodec _codec = new G711UCodec();
        private readonly AutoGainControl _autoGainControl = new AutoGainControl();
        private AudioRecord _audioRecord;
        private Thread _recordingThread;
        private volatile bool _isRecording;
        private int _bufferSize;

        public event EventHandler<byte[]> AudioDataRecorded;

        public int BufferSize
        {
            set { _bufferSize = value; }
        }

        public Task Initialize(Camera.HWVersion hardwareVersion)
        {
            if (!NMPermissionChecker.IsPermissionGranted(Application.Context, Manifest.Permission.RecordAudio))
            {
                return Task.FromException(new MissingAudioRecordPermissionException());
            }
            // The recorder's buffer is counted in bytes and each 16-bit sample takes two, so a
            // BufferSize of 160 gives 320 bytes.
            _audioRecord = new AudioRecord(AudioSource.Mic, SampleRateInHz, ChannelIn.Mono, Encoding.Pcm16bit, _bufferSize * 2);
            return Task.CompletedTask;
        }

        public void Start()
        {
            // A Start before Initialize, after Release or while already recording does nothing.
            if (_audioRecord == null || _isRecording)
            {
                return;
            }
            _isRecording = true;
            _audioRecord.StartRecording();
            _recordingThread = new Thread(Record) { IsBackground = true };
            _recordingThread.Start();
        }

        public void Stop()
        {
            if (_isRecording)
            {
                _isRecording = false;
                _audioRecord.Stop();
                // Stop called from an AudioDataRecorded handler runs on the recording thread, and
                // a thread joining itself would never return.
                if (Thread.CurrentThread != _recordingThread)
                {
                    _recordingThread.Join();
                }
            }
        }

        public void Release()
        {
            Stop();
            _audioRecord?.Release();
            _audioRecord = null;
        }

        private void Record()
        {
            var samples = new short[_bufferSize];
            while (_isRecording)
            {
                int count = _audioRecord.Read(samples, 0, samples.Length);
                // AudioRecord reports errors as negative counts; a zero or negative count skips
                // the round.
                if (count <= 0)
                {
                    continue;
                }
                _autoGainControl.AdjustGain(samples, count);
                // Mu-law gives one byte per sample, so count samples encode to count bytes.
                var encoded = new byte[count];
                _codec.encode(samples, count, encoded, 0);
                AudioDataRecorded?.Invoke(this, encoded);
            }
        }
    }
}
