using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VideoCompress.Client.Tests
{
    public class VideoCutTests
    {
        [Fact]
        public void CutWritesTheMarkedRangeAndFinishes()
        {
            string input = PanelHost.MakeClip("clip 10s.mp4", 10, "320x240");
            string output = Path.Combine(Path.GetDirectoryName(input), "cut out.mp4");
            File.WriteAllText(output, "an older output, to be overwritten");
            DateTime started = DateTime.Now;
            using (PanelHost host = new PanelHost())
            {
                host.Get<TextBox>("tbx_videoInput").Text = input;
                host.Get<TextBox>("tbx_videoOutput").Text = output;
                host.Get<Label>("lbl_startTime").Text = "00:00:02";
                host.Get<Label>("lbl_endTime").Text = "00:00:05";
                host.Click("btnOk");

                Assert.True(PanelHost.WaitFor(() => host.Get<Label>("lbl_message").Text.Contains("完成"), 60000), host.Get<Label>("lbl_message").Text);
                Assert.Equal("100%", host.Get<Label>("lbl_progress").Text);
            }
            string duration = PanelHost.Run("ffprobe", "-v error -show_entries format=duration -of csv=p=0 \"" + output + "\"");
            Assert.InRange(double.Parse(duration, CultureInfo.InvariantCulture), 2.92, 3.08);
            string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            Assert.Contains(Directory.GetFiles(logs, "VideoCut_*.txt"), f => File.GetLastWriteTime(f) >= started.AddSeconds(-1));
        }

        [Fact]
        public void CancelStopsFfmpegDeletesThePartialOutputAndResetsThePanel()
        {
            string input = PanelHost.MakeClip("clip 40s.mp4", 40, "1280x720");
            string output = Path.Combine(Path.GetDirectoryName(input), "cancel out.mp4");
            File.Delete(output);
            using (PanelHost host = new PanelHost())
            {
                host.Get<TextBox>("tbx_videoInput").Text = input;
                host.Get<TextBox>("tbx_videoOutput").Text = output;
                host.Get<Label>("lbl_endTime").Text = "00:00:39";
                host.Click("btnOk");
                Assert.True(PanelHost.WaitFor(() => host.Get<Button>("btnStop").Visible && File.Exists(output), 30000));
                // Another program's ffmpeg must outlive this panel's cancel.
                using (Process other = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -v error -re -f lavfi -i testsrc=duration=30 -f null -") { UseShellExecute = false }))
                {
                    host.Click("btnStop");

                    PanelHost.Pump(500);
                    Assert.False(File.Exists(output));
                    Assert.True(host.Get<Button>("btnOk").Visible);
                    Assert.Equal(new[] { other.Id }, Process.GetProcessesByName("ffmpeg").Select(p => p.Id));
                    other.Kill();
                }

                // The next run follows its own cut range, not the cancelled clip.
                host.Get<TextBox>("tbx_videoInput").Text = PanelHost.MakeClip("clip 10s.mp4", 10, "320x240");
                host.Get<Label>("lbl_endTime").Text = "00:00:01";
                host.Click("btnOk");
                Assert.True(PanelHost.WaitFor(() => host.Get<Label>("lbl_message").Text.Contains("完成"), 60000));
                Assert.Equal(1, host.Get<ProgressBar>("progressBar").Maximum);
            }
        }

        [Fact]
        public void DroppingAVideoSetsInputAndOutputAndOtherFilesAreIgnored()
        {
            string input = PanelHost.MakeClip("clip 10s.mp4", 10, "320x240");
            using (PanelHost host = new PanelHost())
            {
                TextBox tbx = host.Get<TextBox>("tbx_videoInput");
                MethodInfo onDragDrop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (string file in new[] { Path.ChangeExtension(input, ".txt"), Path.ChangeExtension(input, null), input })
                {
                    DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                    onDragDrop.Invoke(tbx, new object[] { new DragEventArgs(data, 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link) });
                    Assert.Equal(file == input ? input : "", tbx.Text);
                }
                Assert.Equal(Path.Combine(Path.GetDirectoryName(input), "clip 10s_output.mp4"), host.Get<TextBox>("tbx_videoOutput").Text);
            }
        }

        [Fact]
        public void GetStartTimeReadsThePlayingPosition()
        {
            string input = PanelHost.MakeClip("clip 10s.mp4", 10, "320x240");
            using (PanelHost host = new PanelHost())
            {
                host.Panel.loadVideoPlayer(input);
                PanelHost.Pump(2500);

                host.Click("btnGetStartTime");

                string time = host.Get<Label>("lbl_startTime").Text;
                Assert.InRange(TimeSpan.Parse(time), TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(10));
            }
        }

        [Fact]
        public void TheProgramStartsWithItsWindowUp()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VideoCompress.Client.exe");
            using (Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
            {
                try
                {
                    PanelHost.Pump(6000);
                    Assert.False(process.HasExited);
                    Assert.Contains("视频裁剪", PanelHost.Run("xdotool", "search --onlyvisible --name . getwindowname %@").Split('\n'));
                }
                finally
                {
                    process.Kill();
                }
            }
        }
    }
}
