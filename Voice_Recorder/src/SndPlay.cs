/*
 * Plays WAV files through a single shared instance, which keeps the open file reader and the
 * output device between calls. Initialize must come first: it opens the file, binds the output to
 * a window handle and loads the file into it. Start and Stop then control playback, and Close
 * releases both objects. Errors from these steps reach callers as SndException.
 */
using System;
using NAudio.Wave;

namespace Voice_Recorder
{
    /// <summary>
    /// Failure of the sound file or of the output device.
    /// </summary>
    public class SndException : Exception
    {
        public SndException(string message, Exception inner) : base(message, inner)
        {
        }
    }

    /// <summary>
    /// Plays one WAV file at a time. Position and Length are in bytes of the file's audio data,
    /// so Position equals Length once the whole file has been played.
    /// </summary>
    public sealed class SndPlay
    {
        public static readonly SndPlay Instance = new SndPlay();

        private WaveFileReader _reader;
        private WaveOut _waveOut;

        private SndPlay()
        {
        }

        public bool IsInitialized
        {
            get { return _reader != null; }
        }

        public long Position
        {
            get { return _reader == null ? 0 : _reader.Position; }
        }

        public long Length
        {
            get { return _reader == null ? 0 : _reader.Length; }
        }

        public void Initialize(string path, IntPtr handle)
        {
            try
            {
                _reader = new WaveFileReader(path);
                _waveOut = new WaveOut(WaveCallbackInfo.ExistingWindow(handle));
                _waveOut.Init(_reader);
            }
            catch (Exception ex)
            {
                // If opening the output or loading the file fails, this disposes whatever was
                // already opened, so a failed Initialize leaves IsInitialized false.
                Close();
                throw new SndException("Cannot play " + path + ": " + ex.Message, ex);
            }
        }

        public void Start()
        {
            Run(() => _waveOut.Play());
        }

        public void Stop()
        {
            Run(() => _waveOut.Stop());
        }

        public void Close()
        {
            // The fields are cleared before disposal, so IsInitialized turns false and Position
            // and Length read 0 even if a Dispose throws.
            WaveOut waveOut = _waveOut;
            WaveFileReader reader = _reader;
            _waveOut = null;
            _reader = null;
            Run(() =>
            {
                if (waveOut != null)
                {
                    waveOut.Dispose();
                }
                if (reader != null)
                {
                    reader.Dispose();
                }
            });
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                // Keeps the original exception as the inner one. Start or Stop before Initialize
                // fails on the null output and surfaces here.
                throw new SndException(ex.Message, ex);
            }
        }
    }
}
