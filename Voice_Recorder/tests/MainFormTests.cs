/*
 * Tests the recorder's main form and helpers against a throwaway working directory, so each test
 * sees an empty recordings folder. The constructor and Dispose create and remove that directory
 * around every test. AddFile seeds recordings, Field reads or writes the form's private controls
 * and state through reflection, and Run invokes private handlers while counting and closing any
 * modal box they raise.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NAudio.Wave;
using Xunit;

namespace Voice_Recorder.Tests
{
    /// <summary>
    /// Each test runs in a new current directory, where the recordings folder "C:\Recording"
    /// is a folder of that literal name.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        private readonly string previousDirectory = Environment.CurrentDirectory;

        public MainFormTests()
        {
            // A random name under the temp path gives each test its own directory, so files from
            // one test never appear in another.
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            Environment.CurrentDirectory = directory;
        }

        public void Dispose()
        {
            string directory = Environment.CurrentDirectory;
            // The old directory is restored first so the temporary one is no longer current when
            // the recursive delete removes it.
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(directory, true);
        }

        private static void AddFile(string name)
        {
            // Writes a zero-length file, which is enough for listing and numbering but cannot be
            // opened as audio.
            File.WriteAllBytes(Path.Combine(mainForm.GetRecordingsPath(), name), new byte[0]);
        }

        private static FieldInfo Field(string name)
        {
            // Returns null when no private instance field has that name, so a later GetValue or
            // SetValue on it throws.
            return typeof(mainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>
        /// Runs a private event handler of the form, closing any message box it shows, and
        /// returns how many it showed.
        /// </summary>
        private static int Run(mainForm form, string handler, EventArgs e)
        {
            int shown = 0;
            // This Windows Forms timer ticks only while messages are pumped, which a modal box
            // does with its own loop, so it can close the box and let the blocked handler return.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, args) =>
                {
                    // The list is copied first because closing a form changes
                    // Application.OpenForms while it is being enumerated.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown++;
                        box.Close();
                    }
                };
                timer.Start();
                // The form is passed as the sender, and any exception from the handler arrives
                // wrapped by Invoke.
                typeof(mainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, e });
            }
            return shown;
        }

        [Fact]
        public void StartListsTheRecordingsFolder()
        {
            AddFile("Recording2.wav");
            AddFile("Interview.wav");
            AddFile("notes.txt");
            using (mainForm form = new mainForm())
            {
                form.Show();
                ListView list = (ListView)Field("recordingsListView").GetValue(form);
                // Only the .wav files are expected, shown without their extension and in this
                // order, while notes.txt is left out.
                Assert.Equal(new[] { "Recording2", "Interview" }, new[] { list.Items[0].Text, list.Items[1].Text });
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void NewRecordingFollowsTheHighestNumber()
        {
            // With an empty folder, numbering starts at 1.
            Assert.Equal("Recording1.wav", Path.GetFileName(mainForm.GetNewRecording("")));
            AddFile("Recording1.wav");
            AddFile("Recording5.wav");
            AddFile("RecordingA.wav");
            AddFile("Recording.wav");
            AddFile("Talk9.wav");
            // With 1 and 5 present the result is 6, one past the highest and not the gap at 2,
            // while RecordingA, Recording and Talk9 add no number.
            Assert.Equal(Path.Combine(mainForm.GetRecordingsPath(), "Recording6.wav"), mainForm.GetNewRecording(""));
        }

        [Fact]
        public void HotKeyIsRaisedForItsOwnIdOnly()
        {
            using (Form form = new Form())
            {
                // Reading form.Handle creates the window handle that the register is bound to.
                HotKeyRegister hotKey = new HotKeyRegister(form.Handle, 100, KeyModifiers.Control, Keys.F8);
                int pressed = 0;
                hotKey.HotKeyPressed += (sender, e) => pressed++;
                Message other = Message.Create(form.Handle, 0x0312, (IntPtr)101, IntPtr.Zero);
                Message own = Message.Create(form.Handle, 0x0312, (IntPtr)100, IntPtr.Zero);
                // A message carrying id 101 is not consumed and raises nothing, so only id 100
                // counts as this key.
                Assert.False(hotKey.PreFilterMessage(ref other));
                Assert.Equal(0, pressed);
                Assert.True(hotKey.PreFilterMessage(ref own));
                Assert.Equal(1, pressed);
            }
        }

        [Fact]
        public void PausedMicrophoneRecordingKeepsItsSourceAndStopsIntoTheList()
        {
            using (mainForm form = new mainForm())
            {
                form.Show();
                ((RadioButton)Field("RecordMicRadioBtn").GetValue(form)).Checked = true;
                // The state that recordStart_Click leaves for the microphone; the device itself
                // cannot be started here.
                string path = mainForm.GetNewRecording("");
                // A WaveIn that is never started stands in for the device, with the writer and
                // path set as a started recording would leave them.
                Field("input").SetValue(form, new WaveIn());
                Field("microphoneFile").SetValue(form, new WaveFileWriter(path, new WaveFormat(44100, 2)));
                Field("realfileName").SetValue(form, path);
                Field("recording_flag").SetValue(form, 1);
                Run(form, "PauseBtn_Click", EventArgs.Empty);
                Run(form, "Resume_Click", EventArgs.Empty);
                // While the microphone recording is paused and resumed, the PC source button stays
                // disabled.
                Assert.False(((RadioButton)Field("RecordPCRadioBtn").GetValue(form)).Enabled);
                Run(form, "PauseBtn_Click", EventArgs.Empty);
                // Stopping from the paused state must show no message box.
                Assert.Equal(0, Run(form, "StopBtn_Click", EventArgs.Empty));
                ListView list = (ListView)Field("recordingsListView").GetValue(form);
                Assert.Equal("Recording1", list.Items.Cast<ListViewItem>().Single().Text);
                // Opening the file and reading 44100 from its format shows the writer was closed
                // and its header written by the stop.
                using (WaveFileReader reader = new WaveFileReader(path))
                {
                    Assert.Equal(44100, reader.WaveFormat.SampleRate);
                }
            }
        }

        [Fact]
        public void RenameToAnExistingNameKeepsBothFiles()
        {
            File.WriteAllText(Path.Combine(mainForm.GetRecordingsPath(), "Recording1.wav"), "first");
            File.WriteAllText(Path.Combine(mainForm.GetRecordingsPath(), "Recording2.wav"), "second");
            using (mainForm form = new mainForm())
            {
                form.Show();
                ListView list = (ListView)Field("recordingsListView").GetValue(form);
                ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Text == "Recording1");
                item.Selected = true;
                ((TextBox)Field("TxtEdit").GetValue(form)).Text = "Recording2";
                // Renaming onto an existing name must show exactly one box and leave the item
                // pointing at its old file.
                Assert.Equal(1, Run(form, "TxtEdit_KeyUp", new KeyEventArgs(Keys.Enter)));
                Assert.Equal("first", File.ReadAllText(item.Tag.ToString()));
                Assert.Equal("second", File.ReadAllText(Path.Combine(mainForm.GetRecordingsPath(), "Recording2.wav")));
            }
        }

        [Fact]
        public void PlayingAFileThatCannotBeOpenedThrowsSndException()
        {
            AddFile("Recording1.wav");
            // The empty file makes opening fail, which must surface as SndException and leave the
            // shared instance uninitialized.
            Assert.Throws<SndException>(() => SndPlay.Instance.Initialize(Path.Combine(mainForm.GetRecordingsPath(), "Recording1.wav"), IntPtr.Zero));
            Assert.False(SndPlay.Instance.IsInitialized);
        }
    }
}
