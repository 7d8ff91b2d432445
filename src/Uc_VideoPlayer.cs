using System;
using System.Drawing;
using System.Windows.Forms;
using LibVLCSharp.Shared;

namespace VideoCompress.Client
{
    /// <summary>
    /// 基于 LibVLC 的视频播放器：画面、进度条和一个播放/暂停按钮
    /// </summary>
    public class Uc_VideoPlayer : UserControl
    {
        private readonly LibVLC libVLC;
        private readonly MediaPlayer mediaPlayer;
        private readonly Panel panelVideo = new Panel();
        private readonly TrackBar trackBar = new TrackBar();
        private readonly Button btnPlayPause = new Button();
        private readonly Timer timer = new Timer();
        private string videoFilePath;

        public Uc_VideoPlayer()
        {
            Core.Initialize();
            libVLC = new LibVLC();
            mediaPlayer = new MediaPlayer(libVLC);

            panelVideo.Dock = DockStyle.Fill;
            panelVideo.BackColor = Color.Black;

            btnPlayPause.Dock = DockStyle.Left;
            btnPlayPause.Width = 70;
            btnPlayPause.Text = "播放";
            btnPlayPause.Click += btnPlayPause_Click;

            trackBar.Dock = DockStyle.Fill;
            trackBar.TickStyle = TickStyle.None;
            trackBar.Maximum = 0;
            trackBar.SmallChange = 1000;
            trackBar.LargeChange = 5000;
            trackBar.Scroll += trackBar_Scroll;

            Panel panelBar = new Panel();
            panelBar.Dock = DockStyle.Bottom;
            panelBar.Height = 30;
            panelBar.Controls.Add(trackBar);
            panelBar.Controls.Add(btnPlayPause);

            Controls.Add(panelVideo);
            Controls.Add(panelBar);

            timer.Interval = 500;
            timer.Tick += timer_Tick;
            timer.Start();
        }

        public void SetVideoFilePath(string path)
        {
            videoFilePath = path;
        }

        /// <summary>
        /// 在画面区从头播放当前文件，替换正在播放的文件
        /// </summary>
        public void Play()
        {
            if (String.IsNullOrWhiteSpace(videoFilePath))
            {
                return;
            }
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                mediaPlayer.Hwnd = panelVideo.Handle;
            }
            else
            {
                mediaPlayer.XWindow = (uint)panelVideo.Handle;
            }
            using (Media media = new Media(libVLC, videoFilePath, FromType.FromPath))
            {
                mediaPlayer.Play(media);
            }
            btnPlayPause.Text = "暂停";
        }

        /// <summary>
        /// 当前播放位置，格式 hh:mm:ss
        /// </summary>
        public string GetCurrPlayTime()
        {
            return TimeSpan.FromMilliseconds(Math.Max(0, mediaPlayer.Time)).ToString(@"hh\:mm\:ss");
        }

        private void btnPlayPause_Click(object sender, EventArgs e)
        {
            if (mediaPlayer.IsPlaying)
            {
                mediaPlayer.SetPause(true);
                btnPlayPause.Text = "播放";
            }
            else if (mediaPlayer.Media != null)
            {
                mediaPlayer.Play();
                btnPlayPause.Text = "暂停";
            }
        }

        private void trackBar_Scroll(object sender, EventArgs e)
        {
            mediaPlayer.Time = trackBar.Value;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            long length = mediaPlayer.Length;
            if (length > 0)
            {
                trackBar.Maximum = (int)length;
                trackBar.Value = (int)Math.Min(length, Math.Max(0, mediaPlayer.Time));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                mediaPlayer.Dispose();
                libVLC.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
