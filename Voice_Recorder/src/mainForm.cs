/*
 * Records system output, the microphone, or both into WAV files in C:\Recording, lists those
 * files, and plays, saves, renames or deletes them. A recording moves from recordStart_Click
 * through PauseBtn_Click and Resume_Click to StopBtn_Click. The int flags these handlers set are
 * read by the capture callbacks, which append each buffer to an open WaveFileWriter. The hotkey
 * handlers only call PerformClick on the matching button, so keyboard and mouse share one path.
 * Playback goes through the shared SndPlay instance, and a thread-pool timer polls its position to
 * reset the controls at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using NAudio.Wave;
using System.Runtime.InteropServices;
using NAudio.Wave.SampleProviders;
using System.Threading;
using NAudio.Mixer;
using NAudio.FileFormats.Mp3;
using System.Drawing;
using Voice_Recorder.Properties;
using System.Linq;
using NAudio.CoreAudioApi;


namespace Voice_Recorder
{    
    /// <summary>
    /// Main window. It drives capture from the loopback device, the microphone, or both, and
    /// manages the list of WAV files in the recordings folder. recording_flag is 1 while audio is
    /// being written. pause is 1 while paused, and resume is 1 after a resume. bufferCount counts
    /// the buffers written.
    /// </summary>
    public class mainForm : Form
    {
        #region /*********** Variables ***********/
        /// <summary>
        /// Created in mainForm_Load from the form's window handle. Their HotKeyPressed events are
        /// how the hotkeys reach the record, pause and stop handlers.
        /// </summary>
        private HotKeyRegister startHotKey,pauseHotKey,stopHotKey;
        /// <summary>
        /// A new dialog is created for every single-item save. The field holds only the most recent
        /// one.
        /// </summary>
        private SaveFileDialog saveto;
        /// <summary>
        /// A new capture is made on every start in PC or both mode. Pause stops it, resume starts
        /// the same instance again, and only Stop disposes it.
        /// </summary>
        private WasapiLoopbackCapture loopbackCapture;
        private Int32 pause = 0, resume = 0, recording_flag = 0, bufferCount = 0;
        /// <summary>
        /// The microphone capture, made on every start in microphone or both mode. Pause never
        /// stops it, so its callback keeps firing and relies on the pause flag alone.
        /// </summary>
        private WaveIn input;
        private BufferedWaveProvider waveprovider;
        /// <summary>
        /// In PC and microphone modes the writer targets the final recording file. In both mode
        /// each writer targets a temp file that StopBtn_Click mixes into the final one. Closing the
        /// writer on stop finishes its WAV header.
        /// </summary>
        private WaveFileWriter microphoneFile;
        private WaveFileWriter loopbackFile;
        /// <summary>
        /// The list cell under the last double-click. It is non-null only while the in-place editor
        /// is open, and HideTextEditor clears it.
        /// </summary>
        private ListViewItem.ListViewSubItem SelectedLSI;
        /// <summary>
        /// Matches SetProgressBarValue's signature so that the method can pass itself to Invoke.
        /// </summary>
        public delegate void UpdateProgressBar(int a);
        /// <summary>
        /// Final path of the current recording. It is set on every start, and StopBtn_Click reads
        /// it as the new list entry and, in both mode, as the mix target.
        /// </summary>
        private string realfileName;
        /// <summary>
        /// Only the pause and resume handlers reset it, and only when they show a notice. The
        /// record and stop handlers leave it true.
        /// </summary>
        private bool hotKeyPressed = false;//This stores whether the hotKey is pressed// 
        private Int32 notify_enable = 0;//This stores user options whether want to notify or not// 
        List<float> recorded_data = new List<float>();
        /// <summary>
        /// Combined with registerModifiers in mainForm_Load, these give Ctrl+F8, Ctrl+F9 and
        /// Ctrl+F10. Form2 lists the same keys as fixed text.
        /// </summary>
        Keys startKey = Keys.F8;
        Keys pauseKey = Keys.F9;
        Keys stopKey = Keys.F10;
        KeyModifiers registerModifiers = KeyModifiers.Control;
        /// <summary>
        /// The shared player instance. It keeps its initialized state between plays until Close is
        /// called.
        /// </summary>
        private SndPlay _sndplay = SndPlay.Instance;
        /// <summary>
        /// True from Start until the stop button or SetTime's end-of-stream check. playbtn_click
        /// will not start while it is set.
        /// </summary>
        private bool _playing;
        private bool _paused;
        /// <summary>
        /// Polls the playback position. It has no schedule until StartTimer, and StopTimer disables
        /// it again.
        /// </summary>
        private System.Threading.Timer _timer;
        private static int hotkeycount = 0;

        public void SetProgressBarValue(int a)
        {
            // Called from other threads; re-runs itself on the UI thread. textBox1 shares the
            // form's thread, so its InvokeRequired answers for the form.
            if (textBox1.InvokeRequired)
            {
                UpdateProgressBar d = new UpdateProgressBar(SetProgressBarValue);
                this.Invoke(d, new object[] { a });
            }
            else
            {
                // Keeps the value in 0–99 for non-negative a, inside the bar's default 0–100
                // range. For example, 250 shows 50.
                progressBar.Value = a % 100;
            }
        }
        public delegate void UpdateTextBoxText(string _str);
        /// <summary>
        /// Uses the same marshaling pattern as SetProgressBarValue. The text goes to textBox3,
        /// which the designer creates hidden.
        /// </summary>
        public void SetTextBoxText(string str)
        {
            if (textBox1.InvokeRequired)
            {
                UpdateTextBoxText d = new UpdateTextBoxText(SetTextBoxText);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                textBox3.Text = str;
            }
        }

        
        /// <summary>
        /// Holds the elapsed recording time that Elapsetimer_Tick shows. recordStart_Click resets
        /// it, so each recording starts from zero.
        /// </summary>
        private Stopwatch stopWatch = new Stopwatch();
        /// <summary>
        /// The percent given to the microphone volume control, so 100 sets the line to full volume.
        /// </summary>
        private double desiredVolume = 100;
        /// <summary>
        /// Set by TryGetVolumeControl to the last volume control it finds. It keeps its previous
        /// value when none is found.
        /// </summary>
        private UnsignedMixerControl volumeControl;

        #endregion

        #region//DLLImport//
        /// <summary>
        /// SetLastError = true lets Marshal.GetLastWin32Error report why a registration failed.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, KeyModifiers fsModifiers, Keys vk);
        #endregion

        public mainForm()
        {
            // Creates every control, so it must run before anything else here touches the form's
            // fields.
            InitializeComponent();

            // Created without a due time or period, so it stays idle until StartTimer.
            _timer = new System.Threading.Timer(TimerProc);
        }

        /// <summary>
        /// Subscribed in microphone and both modes. It never checks recording_flag, because the
        /// pause flag is what stops microphone writes.
        /// </summary>
        private void MicrophoneBufferToFileCallback(object sender, WaveInEventArgs e)
        {

            // The microphone device keeps capturing while paused. Buffers that arrive while pause
            // is 1 are simply dropped.
            if (pause == 0)
            {
                // Flushing updates the WAV header, so the file on disk stays readable up to the
                // previous buffer even if Close never runs.
                microphoneFile.Flush(); 
                // Only BytesRecorded bytes are written, because the buffer can be larger than the
                // data captured in it.
                microphoneFile.WriteData(e.Buffer, 0, e.BytesRecorded);
                bufferCount++;
            }
        }

        void StartTimer()
        {
            // Fires immediately, then every 500 ms. A due time of Timeout.Infinite in StopTimer
            // disables it.
            _timer.Change(0, 500);
        }

        void StopTimer()
        {
            _timer.Change(Timeout.Infinite, 500);
        }

        /// <summary>
        /// Runs on a thread-pool thread. Invoke moves SetTime to the UI thread and blocks until it
        /// finishes.
        /// </summary>
        void TimerProc(object obj)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)SetTime);
            }
            else
            {
                SetTime();
            }
        }

        void SetTime()
        {
            // Reaching the end of the stream resets the playback controls and closes the player. A
            // SndException is swallowed so it cannot escape the timer callback.
            if (_sndplay.Position == _sndplay.Length)
            {
                try
                {
                    // Stopped first so that no later polls are scheduled. Close runs last, after
                    // the buttons are restored.
                    StopTimer();
                    _playing = _paused = false;
                    button9.Enabled = false;
                    playbtn.Enabled = true;
                    recordingsListView.Enabled = true;
                    _sndplay.Close();
                }
                catch (SndException)
                {
                }
            }            
        }

        private void LoopbackBufferToFileCallback(object sender, WaveInEventArgs e)
        {
            
            // Both flags are checked. In loopback modes, pause also stops the device.
            if (recording_flag == 1 && pause == 0)
            {
                // The header is flushed after the write, so the file on disk already includes the
                // current buffer.
                loopbackFile.WriteData(e.Buffer, 0, e.BytesRecorded);
                loopbackFile.Flush();
                bufferCount++;                    
            }
        }

        public void WaitWhileRecording()
        {
            
            while(recording_flag == 1){};
            
        }

        public static string GetNewRecording(string timeStr)
        {
            // GetRecordings creates the folder if it is missing, so on first use this is an empty
            // array rather than an exception.
            var recordings = GetRecordings();
            Int32 maximum_value = 0;
            for (Int32 i = 0; i < recordings.Length; i++)
            {
                // Strips the folder and the extension, leaving the bare file name. The +1 skips
                // the separator after the folder, and 5 is that separator plus the four characters
                // of ".wav". For example, with folder "C:\Recording" (12 chars),
                // "C:\Recording\Recording12.wav" (28 chars) becomes Substring(13, 11), which is
                // "Recording12".
                recordings[i] = recordings[i].Substring(GetRecordingsPath().Length + 1, recordings[i].Length - GetRecordingsPath().Length - 5);
                // The match is case-sensitive, so a file named recording3.wav is left out of the
                // count.
                if (recordings[i].StartsWith("Recording"))
                {
                    // 9 is the length of "Recording", so "Recording12" leaves "12". Names whose
                    // remainder is not an integer, such as "RecordingA", are ignored.
                    recordings[i] = recordings[i].Substring(9, recordings[i].Length - 9);
                    Int32 number;
                    // TryParse also accepts a leading sign, but negative numbers never exceed the
                    // starting value 0.
                    if (Int32.TryParse(recordings[i], out number) && maximum_value < number)
                    {
                        maximum_value = number;
                    }
                }
            }
            // The new number is the highest existing one plus 1, so gaps are not reused.
            // Recording1 and Recording5 give Recording6. An empty folder gives Recording1.
            return Path.Combine(GetRecordingsPath(), "Recording" + (maximum_value + 1) + ".wav");
        }

        private void TryGetVolumeControl()
        {
            // Only the older-system branch uses the device number, to open that device's mixer.
            int waveInDeviceNumber = input.DeviceNumber;
            // On major version 6 and above, the first volume control on the device's own mixer
            // line is used. On older systems the code walks wave-in destinations for microphone
            // sources, and break leaves only the innermost loop.
            if(Environment.OSVersion.Version.Major >= 6)
            {
                foreach (var control in input.GetMixerLine().Controls)
                {
                    if (control.ControlType == MixerControlType.Volume)//connect volume mic and speaker,set line control
                    {
                        volumeControl = control as UnsignedMixerControl;
                        volumeControl.Percent = desiredVolume;
                        break;
                    }
                }
            }
            else{
                // If no destination, source or control matches, no volume is changed.
                var mixer = new Mixer(waveInDeviceNumber);
                foreach (var destination in mixer.Destinations.Where(d => d.ComponentType == MixerLineComponentType.DestinationWaveIn))//get mic destination
                {
                    foreach (var waveInLine in destination.Sources.Where(source => source.ComponentType == MixerLineComponentType.SourceMicrophone))//get mic source
                    {
                        foreach (var control in waveInLine.Controls.Where(control => control.ControlType == MixerControlType.Volume))//connect volume mic,set line control
                        {
                            volumeControl = control as UnsignedMixerControl;
                            volumeControl.Percent = desiredVolume;
                            break;
                        }
                    }
                }
            }
        }

        private void recordStart_Click(object sender, EventArgs e)
        {
            // The name comes from a fresh folder scan on every click, so a file added between
            // recordings is still counted.
            string file_name = GetNewRecording("");
            // Clears the previous recording's time before any branch starts the stopwatch.
            stopWatch.Reset();

            // The file name is chosen before this check, but nothing is created unless no
            // recording is running.
            if (recording_flag == 0)
            {
                // A tray notice appears only when notices are enabled and the action came from a
                // hotkey.
                if (notify_enable == 1 && hotKeyPressed == true)
                {
                    NotifyIcon n = new NotifyIcon();
                    n.BalloonTipText = "Recording has been started";
                    n.Visible = true;
                    n.Icon = Icon;
                    n.ShowBalloonTip(10);//in ms
                }
                    if (RecordPCRadioBtn.Checked == true)
                {
                    progressBar.Visible = false;
                    recording_flag = 1;
                    // The capture is made before the writer because the file takes the device's
                    // own WaveFormat. Loopback audio is therefore saved with no conversion.
                    loopbackCapture = new NAudio.Wave.WasapiLoopbackCapture();
                    waveprovider = new BufferedWaveProvider(loopbackCapture.WaveFormat);
                    waveprovider.DiscardOnBufferOverflow = true;
                    // In "both" mode each source writes its own temp file in the app folder.
                    // realfileName keeps the final name, and the two files are mixed into it on
                    // stop.
                    loopbackFile = new WaveFileWriter(file_name, loopbackCapture.WaveFormat);
                    realfileName = file_name;
                    loopbackCapture.StartRecording();
                    loopbackCapture.DataAvailable += new EventHandler<WaveInEventArgs>(LoopbackBufferToFileCallback);
                    Elapsetimer.Start();
                    stopWatch.Start();
                }
                else if (RecordMicRadioBtn.Checked == true)
                {
                    textBox1.Visible = false;
                    recording_flag = 1;
                    input = new WaveIn();
                    // 44100 Hz, 2 channels, 16-bit PCM.
                    input.WaveFormat = new WaveFormat(44100, 2);
                    waveprovider = new BufferedWaveProvider(input.WaveFormat);
                    waveprovider.DiscardOnBufferOverflow = true;
                    microphoneFile = new WaveFileWriter(file_name, input.WaveFormat);
                    input.StartRecording();
                    // Called after StartRecording. It sets the microphone level through the mixer
                    // line of input's device.
                    TryGetVolumeControl();
                    realfileName = file_name;
                    input.DataAvailable += new EventHandler<WaveInEventArgs>(MicrophoneBufferToFileCallback);
                    input.BufferMilliseconds = 1;
                    Elapsetimer.Start();
                    stopWatch.Start();
                }
                else if (RecordBothRadioBtn.Checked == true)
                {
                    // The loopback device starts before the microphone, and the mix in
                    // StopBtn_Click lines the two files up by their first samples.
                    recording_flag = 1;
                    loopbackCapture = new NAudio.Wave.WasapiLoopbackCapture();
                    waveprovider = new BufferedWaveProvider(loopbackCapture.WaveFormat);
                    waveprovider.DiscardOnBufferOverflow = true;
                    // GetAppPath is also the recordings folder, so both temp files sit beside the
                    // recordings until Stop deletes them. Their names do not start with
                    // "Recording", so GetNewRecording ignores them.
                    loopbackFile = new WaveFileWriter(GetAppPath() + "\\" + "AAAAA.wav", loopbackCapture.WaveFormat);
                    realfileName = file_name;
                    loopbackCapture.StartRecording();
                    loopbackCapture.DataAvailable += new EventHandler<WaveInEventArgs>(LoopbackBufferToFileCallback);

                    input = new WaveIn();
                    input.WaveFormat = new WaveFormat(44100, 2);
                    waveprovider = new BufferedWaveProvider(input.WaveFormat);
                    waveprovider.DiscardOnBufferOverflow = true;
                    // The microphone file keeps 44100 Hz stereo while the loopback file keeps the
                    // device format. This is why StopBtn_Click may resample before mixing.
                    microphoneFile = new WaveFileWriter(GetAppPath() + "\\" + "BBBBB.wav", input.WaveFormat);
                    input.StartRecording();
                    TryGetVolumeControl();
                    input.DataAvailable += new EventHandler<WaveInEventArgs>(MicrophoneBufferToFileCallback);
                    input.BufferMilliseconds = 1;
                    Elapsetimer.Start();
                    stopWatch.Start();
                }
                
                // Disabling the source buttons keeps the checked one fixed, so pause, resume and
                // stop take the same branch that started the recording.
                recordBtn.Enabled = false;
                StopBtn.Enabled = true;
                PauseBtn.Enabled = true;
                RecordPCRadioBtn.Enabled = false;
                RecordMicRadioBtn.Enabled = false;
                RecordBothRadioBtn.Enabled = false;
                // Clears both flags so the Ctrl+F9 handler starts from its "recording" branch.
                pause = 0;
                resume = 0;
            }
            else
            {
                MessageBox.Show("Already a Recording Is Going On.");
            }
        }

        /// <summary>
        /// The notice below follows the same rule as on start: it appears only when notices are on
        /// and a hotkey was used.
        /// </summary>
        private void StopBtn_Click(object sender, EventArgs e)
        {
            textBox3.Text = "0";
            textBox1.Text = "0";
            // Re-enabling does not change which button is checked, so the branch below still
            // matches the running recording.
            RecordPCRadioBtn.Enabled = true;
            RecordMicRadioBtn.Enabled = true;
            RecordBothRadioBtn.Enabled = true;

            if (notify_enable == 1 && hotKeyPressed == true)
            {
                NotifyIcon n = new NotifyIcon();
                n.BalloonTipText = "Recording has been stopped";
                n.Visible = true;
                n.Icon = Icon;
                n.ShowBalloonTip(10);//in ms
            } 

            // The branch follows the radio button that is checked now. The source buttons are
            // disabled while recording. A paused recording has recording_flag 0 and pause 1.
            if (RecordPCRadioBtn.Checked == true)
            {
                
                if (recording_flag == 1 || pause == 1)
                {
                    // The device is stopped before its writer is closed, and Close finishes the
                    // WAV header before the path is listed.
                    loopbackCapture.StopRecording();
                    stopWatch.Stop();
                    Elapsetimer.Stop();
                    loopbackFile.Close();
                    loopbackCapture.Dispose();
                    recording_flag = pause = 0;
                    // Adds one list item for the new file without rescanning the folder. The
                    // list's descending sort decides where it appears.
                    AddRecording(realfileName);
                    StopBtn.Enabled = false;
                    recordBtn.Enabled = true;
                    PauseBtn.Enabled = false;
                    // Hidden here as well because Stop can follow a pause, when the resume button
                    // is showing.
                    resumeBtn.Visible = false;
                }
                else
                { MessageBox.Show("Recording Not started Yet."); }
            }
            else if (RecordMicRadioBtn.Checked == true)
            {
                if (recording_flag == 1 || pause == 1)
                {
                    input.StopRecording();
                    stopWatch.Stop();
                    Elapsetimer.Stop();
                    microphoneFile.Close();
                    input.Dispose();
                    recording_flag = pause = 0;
                    AddRecording(realfileName);
                    StopBtn.Enabled = false;
                    recordBtn.Enabled = true;
                    PauseBtn.Enabled = false;
                    resumeBtn.Visible = false;
                }
                else
                { MessageBox.Show("Recording Not started Yet."); }
            }
            else if (RecordBothRadioBtn.Checked == true)
            {
                if (recording_flag == 1 || pause == 1)
                {
                    // Both devices are stopped and both writers closed before any temp file is
                    // read back.
                    loopbackCapture.StopRecording();
                    stopWatch.Stop();
                    Elapsetimer.Stop();
                    loopbackFile.Close();
                    recording_flag = pause = 0;
                    input.StopRecording();
                    microphoneFile.Close();
                    loopbackCapture.Dispose();
                    input.Dispose();
                    // tempFiles[0] is the microphone temp file and tempFiles[1] the loopback one.
                    // The order does not affect the mix.
                    string[] tempFiles = { GetAppPath() + "\\" + "BBBBB.wav", GetAppPath() + "\\" + "AAAAA.wav" };
                    // The readers are opened only after both writers are closed, because Close
                    // writes the final data lengths into each header.
                    WaveFileReader[] inputFiles = tempFiles.Select(f => new WaveFileReader(f)).ToArray();
                    // MixingSampleProvider needs every input at the same sample rate. Inputs below
                    // the highest rate are resampled up to it, so a 44100 Hz microphone file mixed
                    // with 48000 Hz loopback is resampled to 48000.
                    int maxSampleRate = inputFiles.Max(r => r.WaveFormat.SampleRate);
                    var mixer = new MixingSampleProvider(
                        inputFiles.Select(r => r.WaveFormat.SampleRate == maxSampleRate
                            ? r.ToSampleProvider()
                            : new MediaFoundationResampler(r, WaveFormat.CreateIeeeFloatWaveFormat(maxSampleRate, r.WaveFormat.Channels)).ToSampleProvider()
                        )
                    );
                    // The mixer yields IEEE float, which CreateWaveFile16 writes as 16-bit PCM.
                    // Reading continues until every input ends, so the longer source sets the
                    // length.
                    WaveFileWriter.CreateWaveFile16(realfileName, mixer);
                    // The readers hold the temp files open, so they must be disposed before the
                    // File.Delete calls below.
                    foreach (WaveFileReader reader in inputFiles)
                    {
                        reader.Dispose();
                    }
                    File.Delete(GetAppPath() + "\\" + "AAAAA.wav");
                    File.Delete(GetAppPath() + "\\" + "BBBBB.wav");
                    // In this mode the final file exists only once the mix is written, so the list
                    // item is added last.
                    AddRecording(realfileName);
                    StopBtn.Enabled = false;
                    recordBtn.Enabled = true;
                    PauseBtn.Enabled = false;
                    resumeBtn.Visible = false;
                }

            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
            input.StopRecording();
            stopWatch.Stop();
            Elapsetimer.Stop();
        }
        #region/*********** Register HotKeys ***********/

        private void startHotKey_HotKeyPressed(object sender, EventArgs e)
        {
            // Set before PerformClick so the handler knows the click came from a hotkey and may
            // show a notice. Pause and resume clear it again after their notice.
            hotKeyPressed = true;
            // PerformClick raises Click only when the button can be selected, meaning enabled and
            // visible. Ctrl+F8 during a recording therefore does nothing.
            recordBtn.PerformClick();
        }


        /// <summary>
        /// Ctrl+F9 toggles pause. pause must be tested before recording_flag, because every pause
        /// branch sets recording_flag to 0. Testing recording_flag first would report "not started"
        /// during a pause.
        /// </summary>
        private void pauseHotKey_HotKeyPressed(object sender, EventArgs e)
        {
            hotKeyPressed = true;
            // resumeBtn is visible and enabled only while paused, and PauseBtn is enabled only
            // while recording. Each PerformClick here therefore reaches a button that accepts it.
            if (pause == 1 )
            {
               resumeBtn.PerformClick();
            }else if (resume == 1)
            {
                PauseBtn.PerformClick(); 
            }
            else if (recording_flag == 0)
                   MessageBox.Show("The Recording has not started");
            else
            {
                    PauseBtn.PerformClick();
            }
        }

        private void stopHotKey_HotKeyPressed(object sender, EventArgs e)
        {
            hotKeyPressed = true;
            // Like the other hotkeys, this does nothing while StopBtn is disabled, which is the
            // case whenever no recording has started.
            StopBtn.PerformClick();
        }


        #endregion

        public static string GetAppPath()
        {
            // _appPath is cached after the first call, so the folder name is worked out once per
            // process.
            if (String.IsNullOrEmpty(_appPath))
            {
                // Recordings always live in the fixed folder C:\Recording.
                _appPath = AddSepChar("C:\\Recording");
            }
            return _appPath;
        }

        public static string[] GetRecordings()
        {
            // Returns full paths from the top folder only. Callers that need bare names strip the
            // folder themselves.
            return Directory.GetFiles(GetRecordingsPath(), "*.wav");
        }

        public static String GetRecordingsPath()
        {
            // Creates the folder on first use so Directory.GetFiles does not throw
            // DirectoryNotFoundException.
            string recordingsPath = AddSepChar(Path.Combine(GetAppPath(), ""));

            if (!Directory.Exists(recordingsPath))
            {
                Directory.CreateDirectory(recordingsPath);
            }

            return recordingsPath;
        }

        /// <summary>
        /// Starts empty so that the first GetAppPath call fills it in.
        /// </summary>
        private static string _appPath = String.Empty;

        private static string AddSepChar(string path)
        {
            if (path.EndsWith(Path.DirectorySeparatorChar.ToString(),
                StringComparison.OrdinalIgnoreCase))
            {
                path += Path.DirectorySeparatorChar;
            }

            return path;
        }
        

        private void mainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Running the timer from load means the label shows 00:00:00 before any recording,
                // because the stopwatch is still at zero.
                Elapsetimer.Enabled = true;
                // Ctrl+F8 starts, Ctrl+F9 pauses or resumes, and Ctrl+F10 stops. Ids 100–102
                // differ so each key reaches its own handler.
                startHotKey = new HotKeyRegister(this.Handle, 100, registerModifiers, startKey);
                pauseHotKey = new HotKeyRegister(this.Handle, 101, registerModifiers, pauseKey);
                stopHotKey = new HotKeyRegister(this.Handle, 102, registerModifiers, stopKey);

                // The events are wired only after all three registrations succeed. An exception in
                // any of them skips the rest of this block, including the list fill.
                startHotKey.HotKeyPressed += new EventHandler(startHotKey_HotKeyPressed);
                pauseHotKey.HotKeyPressed += new EventHandler(pauseHotKey_HotKeyPressed);
                stopHotKey.HotKeyPressed += new EventHandler(stopHotKey_HotKeyPressed);
                notify_enable = 0;
                // BeginUpdate and EndUpdate hold repaints until every existing file has been
                // added.
                recordingsListView.BeginUpdate();
                foreach (var filePath in GetRecordings())
                {
                    AddRecording(filePath);
                }
                recordingsListView.EndUpdate();
                StopBtn.Enabled = false;
                PauseBtn.Enabled = false;
                resumeBtn.Visible = false;
            }
            catch (ArgumentException ax)
            {
                // Only ArgumentException and ApplicationException are shown in a box. Any other
                // exception escapes Load.
                MessageBox.Show(ax.Message);
            }
            catch (ApplicationException ax)
            {
                MessageBox.Show(ax.Message);
            }
        
        }
      

        private void AddRecording(string path)
        {
            // The list shows the name without its extension. Tag holds the full path, which every
            // file operation uses.
            ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(path));
            item.Tag = path;
            // The designer sets Sorting to Descending, so items are ordered by text, not by
            // number. "Recording9" comes before "Recording10" because '9' sorts after '1'.
            recordingsListView.Items.Add(item);
        }

        /// <summary>
        /// One selected item is copied to a chosen path, and several go to a chosen folder. With
        /// nothing selected the click does nothing.
        /// </summary>
        private void saveBtn_Click(object sender, EventArgs e)
        {
            int selected_items_cnt = recordingsListView.SelectedItems.Count;
            if (selected_items_cnt == 1)
            {
                saveto = new SaveFileDialog();
                saveto.Filter = "WAV file (.wav)|*.wav|MP3 file (.mp3)|*.mp3";
                saveto.DefaultExt = ".wav";
                if (saveto.ShowDialog() == DialogResult.OK)
                {
                    // Overwrites any file at the chosen path. The source stays in the recordings
                    // folder.
                    File.Copy(recordingsListView.SelectedItems[0].Tag.ToString(), saveto.FileName, true);
                }
                // The list is rebuilt from the folder so its entries match the files on disk.
                recordingsListView.Items.Clear();
                recordingsListView.BeginUpdate();
                foreach (var filePath in GetRecordings())
                {
                    AddRecording(filePath);
                }
                recordingsListView.EndUpdate();
            }
            else if (selected_items_cnt > 1)
            {
                if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                {
                    string filePath = folderBrowserDialog1.SelectedPath;
                    // Yes copies the selected files. No copies them and then deletes the
                    // originals. Each target name is the item text plus ".wav", and missing
                    // sources are skipped.
                    if (MessageBox.Show(this,
                        "These files were already saved. Are you sure you want to copy these items?",
                        Application.ProductName,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        for (int i = 0; i < selected_items_cnt; i++)
                        {
                            // Items are not removed inside this loop, so the indexes into
                            // SelectedItems stay valid.
                            ListViewItem lvItems = recordingsListView.SelectedItems[i];
                            string path = lvItems.Tag.ToString();
                            
                            try
                            {
                                // The target name is the item text, so a renamed item is saved
                                // under its new name.
                                File.Copy(path, Path.Combine(filePath, lvItems.Text + ".wav"), true);
                            }
                            catch (FileNotFoundException)
                            {
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < selected_items_cnt; i++)
                        {
                            ListViewItem lvItems = recordingsListView.SelectedItems[i];
                            string path = lvItems.Tag.ToString();
                            try
                            {
                                File.Copy(path, Path.Combine(filePath, lvItems.Text + ".wav"), true);
                                // The original is deleted only after its copy succeeds. If Copy
                                // throws, the file stays where it is.
                                File.Delete(path);
                            }
                            catch (FileNotFoundException)
                            {
                            }
                        }
                        // The moved files are gone from the folder, so the list is rebuilt from it.
                        recordingsListView.Items.Clear();
                        foreach (var recording in GetRecordings())
                        {
                            AddRecording(recording);
                        }
                    }
                    // Shown after either branch, including when some files were skipped.
                    MessageBox.Show("Successfully Saved!");

                }
            }
        }
       
        /// <summary>
        /// Accepted only while recording_flag is 1, which a start or a resume sets.
        /// </summary>
        private void PauseBtn_Click(object sender, EventArgs e)
        {
            if (recording_flag == 1)
            {
                if (pause == 0 && notify_enable == 1 && hotKeyPressed == true)
                {
                    NotifyIcon n = new NotifyIcon();
                    n.BalloonTipText = "Recording has been paused";
                    n.Visible = true;
                    n.Icon = Icon;
                    n.ShowBalloonTip(10);//in ms 
                    hotKeyPressed = false;
                }
                // Pausing stops the loopback device but not the microphone, whose buffers are
                // skipped by the pause flag. The stopwatch stops only in the loopback modes.
                pause = 1;
                resume = 0;
                // Delete is disabled during the pause while Save stays available. StopBtn is left
                // enabled so that a paused recording can still be finished.
                recordBtn.Enabled = false;
                saveBtn.Enabled = true;
                RecordPCRadioBtn.Enabled = false;
                RecordMicRadioBtn.Enabled = false;
                PauseBtn.Enabled = false;
                resumeBtn.Visible = true;
                resumeBtn.Enabled = true;
                button6.Enabled = false;
                if (RecordPCRadioBtn.Checked == true)
                {
                    // With the loopback device stopped, no buffers arrive during the pause, so
                    // nothing of that span is written.
                    loopbackCapture.StopRecording();
                    recording_flag = 0;
                    stopWatch.Stop();
                    Elapsetimer.Stop();
                }
                else if (RecordMicRadioBtn.Checked == true)
                {
                    recording_flag = 0;
                }
                else if (RecordBothRadioBtn.Checked == true)
                {
                    loopbackCapture.StopRecording();
                    recording_flag = 0;
                    stopWatch.Stop();
                    Elapsetimer.Stop();
                }
            }
            else
            {
                MessageBox.Show("No recording is goining on.");
            }
        }

        /// <summary>
        /// Accepted only while pause is 1, which only PauseBtn_Click sets.
        /// </summary>
        private void Resume_Click(object sender, EventArgs e)
        {
            if (pause == 1)
            {
                if (notify_enable == 1 && hotKeyPressed == true)
                {
                    NotifyIcon n = new NotifyIcon();
                    n.BalloonTipText = "Recording has been resumed";
                    n.Visible = true;
                    n.Icon = Icon;
                    n.ShowBalloonTip(10);//in ms
                    hotKeyPressed = false;
                }
                resume = 1;
                // pause returns to 0 before the branches below, so the microphone callback starts
                // writing again at once.
                pause = 0;
                recordBtn.Enabled = false;
                saveBtn.Enabled = true;
                RecordPCRadioBtn.Enabled = false;
                RecordMicRadioBtn.Enabled = false;
                PauseBtn.Enabled = true;
                resumeBtn.Visible = false;
                resumeBtn.Enabled = false;
                button6.Enabled = true;
                // Resuming restarts the same capture and writes into the same open file. The
                // paused span is therefore left out, and the stopwatch resumes from its stopped
                // value.
                if (RecordPCRadioBtn.Checked == true && recording_flag == 0)
                {
                    // recording_flag is 0 after every pause, and the check keeps a running capture
                    // from being started twice.
                    loopbackCapture.StartRecording();
                    recording_flag = 1;
                    stopWatch.Start();
                    Elapsetimer.Start();
                }
                else if (RecordMicRadioBtn.Checked == true && recording_flag == 0)
                {
                    // The microphone device never stopped, so only the flag and the timers
                    // restart.
                    recording_flag = 1;
                    stopWatch.Start();
                    Elapsetimer.Start();
                }
                else if (RecordBothRadioBtn.Checked == true && recording_flag == 0)
                {
                    loopbackCapture.StartRecording();
                    recording_flag = 1;
                    stopWatch.Start();
                    Elapsetimer.Start();
                }
            }
            else
            {
                MessageBox.Show("The system is not in the paused state to resume.");
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // During a pause recording_flag is 0, but PauseBtn_Click has already disabled this
            // button.
            if (recording_flag == 0)
            {
                int selected_items_cnt = recordingsListView.SelectedItems.Count;
                // The wording follows the count. With no selection, no dialog is shown at all.
                string dialogMessage = selected_items_cnt == 1 ?
                    "Are you sure you want to delete this item?" :
                    "Are you sure you want to delete these items?";
                if (selected_items_cnt > 0 && MessageBox.Show(this,
                    dialogMessage, Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Removing an item drops it from the selection, so SelectedItems[0] is always
                    // the next one. The loop runs the original count of times.
                    for (; selected_items_cnt > 0; selected_items_cnt--)
                    {
                        ListViewItem lvItems = recordingsListView.SelectedItems[0];
                        string path = lvItems.Tag.ToString();
                        try
                        {
                            File.Delete(path);
                            // The file is deleted before the item. If the delete throws any other
                            // exception, the item stays in the list.
                            lvItems.Remove();
                        }
                        catch (FileNotFoundException)
                        {
                            lvItems.Remove();
                        }
                    }
                }
               
            }
            else
            {
                MessageBox.Show("Under Recording!");
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                // Form.ActiveForm is the form that has focus, which is normally mainForm when its
                // own check box is clicked.
                Form.ActiveForm.TopMost = true;
            }
            else
            {
                Form.ActiveForm.TopMost = false;
            }

        }

        private void textBox4_TextChanged_1(object sender, EventArgs e)
        {
            textBox1.Text = "F8 = Start";
            textBox1.Text = "F9 = Pause/Resume";
            textBox1.Text = "F10 = Stop";
        }

        private void playbtn_click(object sender, EventArgs e)
        {
            // A paused recording has recording_flag 0, so playback is allowed during a pause.
            if (recording_flag == 0)
            {
                // Taken together, this plays only when exactly one item is selected and nothing is
                // already playing.
                if (recordingsListView.SelectedItems.Count == 1 && (!_playing || !_paused) && !_playing)
                {
                    try
                    {
                        var path = recordingsListView.SelectedItems[0].Tag.ToString();
                        // The player is initialized only once. Later plays reuse whatever path it
                        // was first given until Close.
                        if (!_sndplay.IsInitialized)
                        {
                            // The form's window handle is passed to the player when it is
                            // initialized.
                            _sndplay.Initialize(path, this.Handle);
                        }
                        _playing = true;
                        playbtn.Enabled = false;
                        button9.Enabled = true;
                        // The list is disabled while playing so that the selection cannot change
                        // under the player.
                        recordingsListView.Enabled = false;
                        this._sndplay.Start();
                        // The first poll fires at once. Each poll compares Position with Length in
                        // SetTime.
                        StartTimer();
                    }
                    catch (SndException ex)
                    {
                        // On failure the controls return to the idle state and the error text is
                        // shown.
                        _playing = false;
                        playbtn.Enabled = true;
                        button9.Enabled = false;
                        recordingsListView.Enabled = true;
                        MessageBox.Show(ex.Message);
                    }
                }

            }
            else
            {
                MessageBox.Show("Under Recording!");
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Flips between 0 and 1 on every change. Load sets 0, which matches the box starting
            // unchecked.
            notify_enable = 1-notify_enable;
        }

        private void recordingsListView_MouseDown(object sender, MouseEventArgs e)
        {
        }

        #region /************ TextEditor ******************/       
                

        private void TxtEdit_Leave(object sender, EventArgs e)
        {
        }

        private void TxtEdit_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys.Return and Keys.Enter are the same value, so either test alone would match.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // Re-enabled first, so every path below leaves the list usable again.
                recordingsListView.Enabled = true;
                // The rename target is always in the app folder, built from the typed text plus
                // ".wav". File.Copy without overwrite throws if that name already exists; the
                // error is shown and the old name kept.
                string filePath = Path.Combine(GetAppPath(), TxtEdit.Text + ".wav");
                // An unchanged name only closes the editor. A changed name is a copy followed by a
                // delete of the old file, then the item's Tag is updated.
                if (recordingsListView.SelectedItems[0].Tag.ToString() != filePath)
                {
                    try
                    {
                        File.Copy(recordingsListView.SelectedItems[0].Tag.ToString(), filePath);
                    }
                    catch (IOException ex)
                    {
                        MessageBox.Show(ex.Message);
                        HideTextEditor(0);
                        return;
                    }
                    // The old file is deleted only after the copy succeeded, so a failed rename
                    // leaves the original untouched.
                    File.Delete(recordingsListView.SelectedItems[0].Tag.ToString());
                    // Tag now holds the new path, which later play, save and delete calls use.
                    recordingsListView.SelectedItems[0].Tag = filePath;
                    MessageBox.Show("File was renamed successfully!");
                    // Flag 1 also writes the typed name into the list cell.
                    HideTextEditor(1);
                }
                else
                {
                    HideTextEditor(1);
                }
            }
        }

        private void HideTextEditor(int flag)
        {
            TxtEdit.Visible = false;
            // Only flag 1 writes the edited text back into the list cell. Any other value discards
            // it.
            if (SelectedLSI != null && flag == 1)
            {
                SelectedLSI.Text = TxtEdit.Text;
            }
            // Cleared so that a later call with flag 1 cannot write into a cell that is no longer
            // being edited.
            SelectedLSI = null;
            TxtEdit.Text = "";
        }
        #endregion

        private void recordingsListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // HitTest takes coordinates relative to the list, which its own mouse event supplies.
            // A double-click outside any cell leaves SelectedLSI null and opens nothing.
            ListViewHitTestInfo lvhti = recordingsListView.HitTest(e.X, e.Y);
            SelectedLSI = lvhti.SubItem;
            if (SelectedLSI == null)
                return;

            // The editor is shifted by the list border width, 1 or 2 px, so it lines up over the
            // cell.
            int borders = 0;
            switch (recordingsListView.BorderStyle)
            {
                case BorderStyle.FixedSingle:
                    borders = 1;
                    break;
                case BorderStyle.Fixed3D:
                    borders = 2;
                    break;
            }
            int boxsize_width = SelectedLSI.Bounds.Width;
            int boxsize_height = SelectedLSI.Bounds.Height;

            // TxtEdit belongs to the form, so the list's Left and Top turn list coordinates into
            // form coordinates. BorderStyle keeps its Fixed3D default, so a cell at (0, 20) puts
            // the editor at (2 + 9 + 0, 51 + 20) = (11, 71).
            int subitem_x = borders + recordingsListView.Left + lvhti.SubItem.Bounds.Left;
            int subitem_y = recordingsListView.Top + lvhti.SubItem.Bounds.Top;

            // For the first subitem, Bounds spans the whole row, so the editor width comes from
            // column 0 instead.
            if (lvhti.SubItem == lvhti.Item.SubItems[0])
                boxsize_width = recordingsListView.Columns[0].Width;
            TxtEdit.Location = new Point(subitem_x, subitem_y);
            TxtEdit.Size = new Size(boxsize_width, boxsize_height);
            TxtEdit.Visible = true;
            // BringToFront moves the editor above the list in the form's z-order, so it is drawn
            // over the cell.
            TxtEdit.BringToFront();
            TxtEdit.Text = lvhti.SubItem.Text;
            // Focusing and selecting all means typing replaces the whole old name.
            TxtEdit.Select();
            TxtEdit.SelectAll();
            // The list stays disabled while editing. Pressing Enter in the editor enables it
            // again.
            recordingsListView.Enabled = false;
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Stops playback from the stop button. A SndException leaves whatever state was reached
        /// before it.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                // Playback is stopped before the player is closed, matching the close that SetTime
                // does at end of stream.
                _sndplay.Stop();
                _playing = _paused = false;
                _sndplay.Close();
                button9.Enabled = false;
                playbtn.Enabled = true;
                recordingsListView.Enabled = true;
            }
            catch (SndException)
            {
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Opens a fixed web address with the system's default handler.
            Process.Start("http://www.youtube.com/user/examplechannel");
        }

        private void button8_Click(object sender, EventArgs e)
        {
             Process.Start("http://www.helpsite.example/");
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // A new, modeless window opens on each click, so several can be open at once.
            Form2 f2 = new Form2();
            f2.Show();
        }

        private void Elapsetimer_Tick(object sender, EventArgs e)
        {
            // Days are not shown, so the display wraps after 24 hours. For example, 1:02:03.5
            // shows "01:02:03". The label updates every 1000 ms.
            ElapseTimeLabel.Text = string.Format("{0:00}:{1:00}:{2:00}", stopWatch.Elapsed.Hours, stopWatch.Elapsed.Minutes, stopWatch.Elapsed.Seconds);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Elapsetimer, toolTip1 and notifyIcon1 were created with this.components, so
            // disposing the container disposes them too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// A required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Voice_Recorder.mainForm));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.RecordPCRadioBtn = new System.Windows.Forms.RadioButton();
            this.RecordMicRadioBtn = new System.Windows.Forms.RadioButton();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.recordingsListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.TxtEdit = new System.Windows.Forms.TextBox();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.RecordBothRadioBtn = new System.Windows.Forms.RadioButton();
            this.Help = new System.Windows.Forms.HelpProvider();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.playbtn = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.resumeBtn = new System.Windows.Forms.Button();
            this.PauseBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.StopBtn = new System.Windows.Forms.Button();
            this.recordBtn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.Elapsetimer = new System.Windows.Forms.Timer(this.components);
            this.ElapseTimeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.Location = new System.Drawing.Point(58, 243);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(44, 20);
            this.textBox1.TabIndex = 6;
            this.textBox1.Visible = false;
            // 
            // textBox2
            // 
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox2.Location = new System.Drawing.Point(73, 283);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(10, 10);
            this.textBox2.TabIndex = 8;
            this.textBox2.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar.Location = new System.Drawing.Point(194, 243);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(172, 13);
            this.progressBar.TabIndex = 14;
            this.progressBar.Visible = false;
            // 
            // RecordPCRadioBtn
            // 
            this.RecordPCRadioBtn.AutoSize = true;
            this.RecordPCRadioBtn.Checked = true;
            this.RecordPCRadioBtn.Location = new System.Drawing.Point(22, 0);
            this.RecordPCRadioBtn.Name = "RecordPCRadioBtn";
            this.RecordPCRadioBtn.Size = new System.Drawing.Size(103, 17);
            this.RecordPCRadioBtn.TabIndex = 15;
            this.RecordPCRadioBtn.TabStop = true;
            this.RecordPCRadioBtn.Text = "Record From PC";
            this.RecordPCRadioBtn.UseVisualStyleBackColor = true;
            // 
            // RecordMicRadioBtn
            // 
            this.RecordMicRadioBtn.AutoSize = true;
            this.RecordMicRadioBtn.Location = new System.Drawing.Point(131, -2);
            this.RecordMicRadioBtn.Name = "RecordMicRadioBtn";
            this.RecordMicRadioBtn.Size = new System.Drawing.Size(145, 17);
            this.RecordMicRadioBtn.TabIndex = 16;
            this.RecordMicRadioBtn.TabStop = true;
            this.RecordMicRadioBtn.Text = "Record From Microphone";
            this.RecordMicRadioBtn.UseVisualStyleBackColor = true;
            // 
            // textBox3
            // 
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox3.Location = new System.Drawing.Point(8, 243);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new System.Drawing.Size(44, 20);
            this.textBox3.TabIndex = 20;
            this.textBox3.Visible = false;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(190, 23);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(62, 17);
            this.checkBox1.TabIndex = 24;
            this.checkBox1.Text = "On Top";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // recordingsListView
            // 
            this.recordingsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.recordingsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.recordingsListView.FullRowSelect = true;
            this.recordingsListView.GridLines = true;
            this.recordingsListView.HideSelection = false;
            this.recordingsListView.LabelEdit = true;
            this.recordingsListView.Location = new System.Drawing.Point(9, 51);
            this.recordingsListView.Name = "recordingsListView";
            this.recordingsListView.ShowItemToolTips = true;
            this.recordingsListView.Size = new System.Drawing.Size(461, 184);
            this.recordingsListView.Sorting = System.Windows.Forms.SortOrder.Descending;
            this.recordingsListView.TabIndex = 26;
            this.recordingsListView.UseCompatibleStateImageBehavior = false;
            this.recordingsListView.View = System.Windows.Forms.View.Details;
            this.recordingsListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.recordingsListView_MouseDoubleClick);
            this.recordingsListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.recordingsListView_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "FileName";
            this.columnHeader1.Width = 360;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(101, 23);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(83, 17);
            this.checkBox2.TabIndex = 28;
            this.checkBox2.Text = "Enable Tray";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // TxtEdit
            // 
            this.TxtEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TxtEdit.Location = new System.Drawing.Point(8, 262);
            this.TxtEdit.Name = "TxtEdit";
            this.TxtEdit.Size = new System.Drawing.Size(52, 20);
            this.TxtEdit.TabIndex = 29;
            this.TxtEdit.Visible = false;
            this.TxtEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtEdit_KeyUp);
            this.TxtEdit.Leave += new System.EventHandler(this.TxtEdit_Leave);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";            
            this.notifyIcon1.Visible = true;
            // 
            // RecordBothRadioBtn
            // 
            this.RecordBothRadioBtn.AutoSize = true;
            this.RecordBothRadioBtn.Location = new System.Drawing.Point(282, 0);
            this.RecordBothRadioBtn.Name = "RecordBothRadioBtn";
            this.RecordBothRadioBtn.Size = new System.Drawing.Size(107, 17);
            this.RecordBothRadioBtn.TabIndex = 32;
            this.RecordBothRadioBtn.TabStop = true;
            this.RecordBothRadioBtn.Text = "Record from both";
            this.RecordBothRadioBtn.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImage = global::Voice_Recorder.Properties.Resources.images;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.ErrorImage = global::Voice_Recorder.Properties.Resources.images;
            this.pictureBox1.Location = new System.Drawing.Point(466, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(37, 31);
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox1, "Hotkeys");
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // button10
            // 
            this.button10.BackgroundImage = global::Voice_Recorder.Properties.Resources.youtube_sw;
            this.button10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button10.Location = new System.Drawing.Point(272, 21);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(36, 25);
            this.button10.TabIndex = 35;
            this.toolTip1.SetToolTip(this.button10, "Youtube Video");
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button8
            // 
            this.button8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button8.BackgroundImage")));
            this.button8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button8.Location = new System.Drawing.Point(314, 23);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(37, 24);
            this.button8.TabIndex = 34;
            this.toolTip1.SetToolTip(this.button8, "Help");
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button9
            // 
            this.button9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button9.BackColor = System.Drawing.Color.Transparent;
            this.button9.BackgroundImage = global::Voice_Recorder.Properties.Resources.stop;
            this.button9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button9.Enabled = false;
            this.button9.ForeColor = System.Drawing.Color.White;
            this.button9.Location = new System.Drawing.Point(473, 144);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(31, 24);
            this.button9.TabIndex = 31;
            this.toolTip1.SetToolTip(this.button9, "Stop Audio");
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // playbtn
            // 
            this.playbtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.playbtn.BackColor = System.Drawing.Color.Transparent;
            this.playbtn.BackgroundImage = global::Voice_Recorder.Properties.Resources.media_play1;
            this.playbtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.playbtn.ForeColor = System.Drawing.Color.White;
            this.playbtn.Location = new System.Drawing.Point(473, 114);
            this.playbtn.Name = "playbtn";
            this.playbtn.Size = new System.Drawing.Size(30, 24);
            this.playbtn.TabIndex = 27;
            this.toolTip1.SetToolTip(this.playbtn, "Play Audio");
            this.playbtn.UseVisualStyleBackColor = false;
            this.playbtn.Click += new System.EventHandler(this.playbtn_click);
            // 
            // button6
            // 
            this.button6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button6.BackColor = System.Drawing.Color.Transparent;
            this.button6.BackgroundImage = global::Voice_Recorder.Properties.Resources.remove;
            this.button6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.Location = new System.Drawing.Point(470, 53);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(34, 26);
            this.button6.TabIndex = 21;
            this.button6.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.toolTip1.SetToolTip(this.button6, "Delete");
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // resumeBtn
            // 
            this.resumeBtn.BackColor = System.Drawing.Color.Transparent;
            this.resumeBtn.BackgroundImage = global::Voice_Recorder.Properties.Resources.resume;
            this.resumeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.resumeBtn.ForeColor = System.Drawing.Color.White;
            this.resumeBtn.Location = new System.Drawing.Point(44, 20);
            this.resumeBtn.Name = "resumeBtn";
            this.resumeBtn.Size = new System.Drawing.Size(23, 23);
            this.resumeBtn.TabIndex = 19;
            this.toolTip1.SetToolTip(this.resumeBtn, "Resume");
            this.resumeBtn.UseVisualStyleBackColor = false;
            this.resumeBtn.Click += new System.EventHandler(this.Resume_Click);
            // 
            // PauseBtn
            // 
            this.PauseBtn.BackColor = System.Drawing.Color.Transparent;
            this.PauseBtn.BackgroundImage = global::Voice_Recorder.Properties.Resources.media_pause1;
            this.PauseBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PauseBtn.ForeColor = System.Drawing.Color.White;
            this.PauseBtn.Location = new System.Drawing.Point(44, 23);
            this.PauseBtn.Name = "PauseBtn";
            this.PauseBtn.Size = new System.Drawing.Size(23, 20);
            this.PauseBtn.TabIndex = 18;
            this.toolTip1.SetToolTip(this.PauseBtn, "Pause");
            this.PauseBtn.UseVisualStyleBackColor = false;
            this.PauseBtn.Click += new System.EventHandler(this.PauseBtn_Click);
            // 
            // saveBtn
            // 
            this.saveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveBtn.BackColor = System.Drawing.Color.Transparent;
            this.saveBtn.BackgroundImage = global::Voice_Recorder.Properties.Resources.save;
            this.saveBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.saveBtn.ForeColor = System.Drawing.Color.White;
            this.saveBtn.Location = new System.Drawing.Point(473, 85);
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(30, 29);
            this.saveBtn.TabIndex = 7;
            this.toolTip1.SetToolTip(this.saveBtn, "Save");
            this.saveBtn.UseVisualStyleBackColor = false;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // StopBtn
            // 
            this.StopBtn.BackColor = System.Drawing.Color.Transparent;
            this.StopBtn.BackgroundImage = global::Voice_Recorder.Properties.Resources.media_stop;
            this.StopBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StopBtn.ForeColor = System.Drawing.Color.White;
            this.StopBtn.Location = new System.Drawing.Point(73, 21);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(22, 20);
            this.StopBtn.TabIndex = 2;
            this.toolTip1.SetToolTip(this.StopBtn, "Stop Recording");
            this.StopBtn.UseVisualStyleBackColor = false;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // recordBtn
            // 
            this.recordBtn.BackColor = System.Drawing.Color.Transparent;
            this.recordBtn.BackgroundImage = global::Voice_Recorder.Properties.Resources.record1;
            this.recordBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.recordBtn.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.recordBtn.ForeColor = System.Drawing.Color.White;
            this.recordBtn.Location = new System.Drawing.Point(8, 16);
            this.recordBtn.Name = "recordBtn";
            this.recordBtn.Size = new System.Drawing.Size(30, 31);
            this.recordBtn.TabIndex = 1;
            this.toolTip1.SetToolTip(this.recordBtn, "Record");
            this.recordBtn.UseVisualStyleBackColor = false;
            this.recordBtn.Click += new System.EventHandler(this.recordStart_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(219, 269);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Progress time";
            // 
            // Elapsetimer
            // 
            this.Elapsetimer.Interval = 1000;
            this.Elapsetimer.Tick += new System.EventHandler(this.Elapsetimer_Tick);
            // 
            // ElapseTimeLabel
            // 
            this.ElapseTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ElapseTimeLabel.Location = new System.Drawing.Point(295, 269);
            this.ElapseTimeLabel.Name = "ElapseTimeLabel";
            this.ElapseTimeLabel.Size = new System.Drawing.Size(114, 17);
            this.ElapseTimeLabel.TabIndex = 38;
            // 
            // mainForm
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(518, 292);
            this.Controls.Add(this.ElapseTimeLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.RecordBothRadioBtn);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.playbtn);
            this.Controls.Add(this.recordingsListView);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.resumeBtn);
            this.Controls.Add(this.PauseBtn);
            this.Controls.Add(this.RecordMicRadioBtn);
            this.Controls.Add(this.RecordPCRadioBtn);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.saveBtn);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.recordBtn);
            this.Controls.Add(this.TxtEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.Text = "BravoVex Apps Sound Recorder with Player";
            this.Load += new System.EventHandler(this.mainForm_Load);            
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Owns the components that InitializeComponent builds with it, so Dispose can release them
        /// together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button recordBtn;
        private System.Windows.Forms.Button StopBtn;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.RadioButton RecordPCRadioBtn;
        private System.Windows.Forms.RadioButton RecordMicRadioBtn;
        private System.Windows.Forms.Button PauseBtn;
        private System.Windows.Forms.Button resumeBtn;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Details view with one 360-pixel column, sorted descending by text. Each item's Tag holds
        /// its file's full path.
        /// </summary>
        private System.Windows.Forms.ListView recordingsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button playbtn;
        private System.Windows.Forms.CheckBox checkBox2;
        /// <summary>
        /// A floating edit box that the double-click handler moves over a cell. It belongs to the
        /// form, not to the list.
        /// </summary>
        private System.Windows.Forms.TextBox TxtEdit;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.RadioButton RecordBothRadioBtn;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.HelpProvider Help;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can set the label directly. Its
        /// interval is 1000 ms.
        /// </summary>
        private System.Windows.Forms.Timer Elapsetimer;
        private System.Windows.Forms.Label ElapseTimeLabel;
    }
}
