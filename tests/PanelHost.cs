using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VideoCompress.Service;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoCompress.Client.Tests
{
    /// <summary>
    /// 像 Program 一样把面板放进显示的窗口，测试用反射读写面板的私有控件
    /// </summary>
    public sealed class PanelHost : IDisposable
    {
        public readonly Uc_VideoCut Panel = new Uc_VideoCut { Dock = DockStyle.Fill };
        private readonly Form form = new Form();

        public PanelHost()
        {
            RunTimeLogs.Logs = string.Empty;
            form.ClientSize = new Size(850, 614);
            form.Controls.Add(Panel);
            form.Show();
            Pump(500);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(Uc_VideoCut).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Panel);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }

        public static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return condition();
        }

        /// <summary>
        /// 用 ffmpeg 的 lavfi 测试源生成无声视频，放在带空格的目录里
        /// </summary>
        public static string MakeClip(string name, int seconds, string size)
        {
            string dir = Path.Combine(Path.GetTempPath(), "video cut tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            if (!File.Exists(path))
            {
                Run("ffmpeg", "-nostdin -v error -y -f lavfi -i testsrc=size=" + size + ":rate=25:duration=" + seconds + " -c:v mpeg4 \"" + path + "\"");
            }
            return path;
        }

        public static string Run(string program, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }

        public void Dispose()
        {
            form.Dispose();
        }
    }
}
