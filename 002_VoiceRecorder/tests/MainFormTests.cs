using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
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
            string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(directory);
            Environment.CurrentDirectory = directory;
        }

        public void Dispose()
        {
            string directory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = previousDirectory;
            Directory.Delete(directory, true);
        }

        private static void AddFile(string name)
        {
            File.WriteAllBytes(Path.Combine(mainForm.GetRecordingsPath(), name), new byte[0]);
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
                ListView list = (ListView)typeof(mainForm).GetField("recordingsListView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(new[] { "Recording2", "Interview" }, new[] { list.Items[0].Text, list.Items[1].Text });
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void NewRecordingFollowsTheHighestNumber()
        {
            Assert.Equal("Recording1.wav", Path.GetFileName(mainForm.GetNewRecording("")));
            AddFile("Recording1.wav");
            AddFile("Recording5.wav");
            AddFile("RecordingA.wav");
            AddFile("Recording.wav");
            AddFile("Talk9.wav");
            Assert.Equal(Path.Combine(mainForm.GetRecordingsPath(), "Recording6.wav"), mainForm.GetNewRecording(""));
        }

        [Fact]
        public void HotKeyIsRaisedForItsOwnIdOnly()
        {
            using (Form form = new Form())
            {
                HotKeyRegister hotKey = new HotKeyRegister(form.Handle, 100, KeyModifiers.Control, Keys.F8);
                int pressed = 0;
                hotKey.HotKeyPressed += (sender, e) => pressed++;
                Message other = Message.Create(form.Handle, 0x0312, (IntPtr)101, IntPtr.Zero);
                Message own = Message.Create(form.Handle, 0x0312, (IntPtr)100, IntPtr.Zero);
                Assert.False(hotKey.PreFilterMessage(ref other));
                Assert.Equal(0, pressed);
                Assert.True(hotKey.PreFilterMessage(ref own));
                Assert.Equal(1, pressed);
            }
        }

        [Fact]
        public void PlayingAFileThatCannotBeOpenedThrowsSndException()
        {
            AddFile("Recording1.wav");
            Assert.Throws<SndException>(() => SndPlay.Instance.Initialize(Path.Combine(mainForm.GetRecordingsPath(), "Recording1.wav"), IntPtr.Zero));
            Assert.False(SndPlay.Instance.IsInitialized);
        }
    }
}
