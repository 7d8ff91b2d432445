/*
 * Cuts a segment out of a video by running external ffprobe and ffmpeg commands and polling the
 * text log they write. Picking or dropping an input file fills in a default output path and loads
 * the video into an embedded player, whose current position sets the start and end marks. Starting
 * runs two phases on one 500 ms timer: first the probe output is parsed for the duration, then the
 * cut command starts and its "time=" lines drive the progress bar. The cut ends when "overhead"
 * appears in the log or when its task finishes. The type field picks the phase, max holds the
 * progress maximum, and RunTimeLogs.Logs is a static log that is cleared at each start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using VideoCompress.Client.Models;
using VideoCompress.Service;

namespace VideoCompress.Client
{
    public class Uc_VideoCut : UserControl
    {
        /// <summary>
        /// One timer serves both phases; timer_Tick uses type to decide whether it is waiting for
        /// the duration or following the cut.
        /// </summary>
        private Timer timer;
        private Panel panel4;
        private Label lbl_message;
        private Panel panel3;
        private Panel panel1;
        private Button btn_chooseOutput;
        private Button btn_chooseInput;
        private TextBox tbx_videoInput;
        private TextBox tbx_videoOutput;
        private Label label1;
        private Label label4;
        private Button btnOk;
        private GroupBox gbx_cutVideo;
        private Label label8;
        private Label label2;
        private ProgressBar progressBar;
        private Panel panel5;
        private Label lbl_progress;
        private Button btnStop;
        private Label lbl_openFolder;
        private Panel panel2;
        private Label lbl_endTime;
        private Label lbl_startTime;
        private Button btnGetStartTime;
        private Button btnGetEndTime;
        private Panel panel6;
        private Panel panelPlayer;

        /// <summary>
        /// Text that SetMessage puts into the status line; GetTimes and StartConvert switch it
        /// between the probe phase and the cut phase.
        /// </summary>
        string runType = "视频裁剪";
        /// <summary>
        /// The progress bar maximum in whole seconds: the video's duration, then the length of the
        /// cut range once the cut starts. 0 means not yet known.
        /// </summary>
        int max = 0;
        int type = 1; //1获取视频时长，2开始转换
        /// <summary>
        /// 当前的裁剪运行及其任务，取消和判断结束用
        /// </summary>
        Execute execute;
        /// <summary>
        /// The timer checks this to notice a cut run that ended without printing "overhead".
        /// </summary>
        Task cutTask;

        /// <summary>
        /// Hosted in panelPlayer; its current play position supplies the start and end marks.
        /// </summary>
        Uc_VideoPlayer uc_VideoPlayer = new Uc_VideoPlayer();

        private IContainer components = null;

        public Uc_VideoCut()
        {
            InitializeComponent();

            uc_VideoPlayer.Dock = DockStyle.Fill;
            panelPlayer.Controls.Add(uc_VideoPlayer);

            // The designer gives this label placeholder text, so it is blanked until a run starts.
            lbl_message.Text = String.Empty;
        }

        public void loadVideoPlayer(string videoFilePath)
        {
            uc_VideoPlayer.SetVideoFilePath(videoFilePath);
            uc_VideoPlayer.Play();
        }

        /// <summary>
        /// Reads the marks from the two labels and returns true only when both parse as times and
        /// the end is later; each failed check shows a warning and returns false.
        /// </summary>
        private bool CheckTimeCut(out string startTime, out string endTime)
        {
            startTime = lbl_startTime.Text;
            endTime = lbl_endTime.Text;

            // Any TextBox inside the group box must hold one or two digits; other controls are
            // skipped.
            foreach (var c in gbx_cutVideo.Controls)
            {
                if (c is TextBox tb)
                {
                    if (string.IsNullOrWhiteSpace(tb.Text))
                    {
                        MessageBox.Show("时间输入错误，不可有空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (tb.Text.Length > 2)
                    {
                        MessageBox.Show("时间输入错误，长度超过两位数！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    if (!int.TryParse(tb.Text, out _))
                    {
                        MessageBox.Show("时间输入错误，只能输入数字！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
            }

            DateTime startDt, endDt;
            // Prefixing a fixed date lets a bare "HH:mm:ss" parse, so subtracting gives the range
            // length; for example 00:01:10 to 00:02:00 gives 50 seconds.
            if (!DateTime.TryParse("1970-01-01 " + startTime, out startDt))
            {
                MessageBox.Show("开始时间输入错误，请确认是否为正确的时间格式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!DateTime.TryParse("1970-01-01 " + endTime, out endDt))
            {
                MessageBox.Show("结束时间输入错误，请确认是否为正确的时间格式！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            TimeSpan ts = endDt - startDt;
            // Equal marks, such as both left at the initial 00:00:00, give 0 and are rejected.
            if (ts.TotalSeconds <= 0)
            {
                MessageBox.Show("结束时间应大于开始时间！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void SetMessage()
        {
            // For example "[clip.mp4]" followed by runType and the running suffix; runType must be
            // set before this is called.
            this.lbl_message.Text = "[" + Path.GetFileName(tbx_videoInput.Text.Trim()) + "]" + runType + "中...";
            this.lbl_message.ForeColor = Color.OrangeRed;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the paths are checked here; the marks are checked in StartConvert, once the
            // duration probe has finished.
            if (String.IsNullOrWhiteSpace(tbx_videoInput.Text.Trim()) || String.IsNullOrWhiteSpace(tbx_videoOutput.Text.Trim()))
            {
                MessageBox.Show("视频输入文件和视频输出文件不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.lbl_openFolder.Visible = false;

            this.GetTimes();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Stopping the timer first means no later tick can report the killed run as finished
            // or failed.
            timer.Stop();
            btnStop.Text = "正在停止...";
            btnStop.Enabled = false;
            // Only this panel's own ffmpeg run is ended.
            if (execute != null)
            {
                execute.Kill();
            }
            SetStartBtnShow();
            this.lbl_message.Text = string.Empty;
            this.lbl_progress.Text = "0%";
            progressBar.Value = 0;
            // Removes whatever part of the output file the cancelled run had written.
            DeleteOutputFile();
        }

        /// <summary>
        /// 删除输出文件
        /// </summary>
        private void DeleteOutputFile()
        {
            try
            {
                // Any error from deleting is swallowed, so cancelling still completes if the file
                // can't be removed.
                File.Delete(tbx_videoOutput.Text.Trim());
            }
            catch { }
        }

        private void btn_chooseInput_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = "请选择视频文件";
            dialog.Filter = "视频文件|" + Config.SupportedVideoSuffixes;//文件类型：
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                tbx_videoInput.Text = dialog.FileName;
                // Default output sits next to the input: "clip.mp4" becomes "clip_output.mp4".
                // ChangeExtension with null strips the extension before the suffix is added.
                this.tbx_videoOutput.Text = Path.ChangeExtension(tbx_videoInput.Text, null) + "_output" + Path.GetExtension(tbx_videoInput.Text);

                if (!String.IsNullOrWhiteSpace(tbx_videoInput.Text.Trim()))
                {
                    // The video is loaded into the player so the start and end marks can be taken
                    // from it.
                    loadVideoPlayer(tbx_videoInput.Text.Trim());
                }
            }
        }

        private void btn_chooseOutput_Click(object sender, EventArgs e)
        {
            // The output name is built from the input name, so an input has to be chosen first.
            if (String.IsNullOrWhiteSpace(tbx_videoInput.Text))
            {
                MessageBox.Show("请先选择视频输入文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择文件夹路径";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Only a folder is chosen; the file name is built the same way as the default.
                tbx_videoOutput.Text = Path.Combine(dialog.SelectedPath, Path.GetFileNameWithoutExtension(tbx_videoInput.Text) + "_output" + Path.GetExtension(tbx_videoInput.Text));
            }
        }

        /// <summary>
        /// Fires every 500 ms on the UI thread while a run is active, so controls can be updated
        /// directly.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (type == 1)
            {
                this.SetMaxTime();//获取视频时长
            }
            else if (type == 2)
            {
                // Read before the log, so that a run that printed "overhead" and then ended is
                // not taken for a failure.
                bool ended = cutTask.IsCompleted;
                this.UpdateProgress();
                // Completion is detected by "overhead" appearing in the shared log. The log is
                // then saved and cleared so the next run starts from an empty log. A run that
                // ends without it has failed.
                if (RunTimeLogs.Logs?.Contains("overhead") ?? false)
                {
                    timer.Stop();
                    progressBar.Value = max;
                    lbl_progress.Text = "100%";
                    lbl_message.Text = "[" + Path.GetFileName(tbx_videoInput.Text.Trim()) + "]" + runType + "完成！";
                    lbl_message.ForeColor = Color.Green;
                    // The finished run's log is saved before it is cleared.
                    LogHelper.WriteTxt("VideoCut", RunTimeLogs.Logs);
                    RunTimeLogs.Logs = string.Empty;
                    SetStartBtnShow();
                    lbl_openFolder.Visible = true;
                }
                else if (ended)
                {
                    timer.Stop();
                    lbl_message.Text = "[" + Path.GetFileName(tbx_videoInput.Text.Trim()) + "]" + runType + "失败！";
                    lbl_message.ForeColor = Color.Red;
                    // The log is kept here; GetTimes clears it at the next start.
                    LogHelper.WriteTxt("VideoCut", RunTimeLogs.Logs);
                    SetStartBtnShow();
                }
            }
        }

        private void tbx_videoInput_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first of several dropped files is used.
            string pathName = ((Array)e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            // The comparison is exact, so "*" plus the extension must equal an entry of the
            // ';'-separated list; ".mp4" matches only "*.mp4".
            if (Config.SupportedVideoSuffixes.Split(';').Contains("*" + Path.GetExtension(pathName)))
            {
                tbx_videoInput.Text = pathName;
                this.tbx_videoOutput.Text = Path.ChangeExtension(tbx_videoInput.Text, null) + "_output" + Path.GetExtension(tbx_videoInput.Text);

                if (!String.IsNullOrWhiteSpace(tbx_videoInput.Text.Trim()))
                {
                    loadVideoPlayer(tbx_videoInput.Text.Trim());
                }
            }
        }

        private void tbx_videoInput_DragEnter(object sender, DragEventArgs e)
        {
            // Setting an effect other than None is what allows the drop, so DragDrop fires.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link; //拖放效果设置成Link效果
            else
                e.Effect = DragDropEffects.None;
        }

        #region 一些方法

        /// <summary>
        /// 获取视频时长
        /// </summary>
        private void GetTimes()
        {
            // Phase 1: resets the progress display, then runs the ffprobe duration command in the
            // background and starts the polling timer.
            type = 1;
            lbl_progress.Text = "0%";
            progressBar.Maximum = 0;
            progressBar.Value = 0;
            // max is reset to 0 and the log is cleared so that SetMaxTime parses the new duration
            // instead of reusing the previous one (a cancelled run leaves its log behind).
            max = 0;
            RunTimeLogs.Logs = string.Empty;
            // An empty command counts as failure, and the timer is never started.
            string cmd = new VideoConfig(Config.FFprobePath, tbx_videoInput.Text.Trim()).VideoTimesCmd;
            if (String.IsNullOrWhiteSpace(cmd))
            {
                MessageBox.Show("获取视频时长命令生成失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            runType = "获取视频时长";
            SetMessage();
            // The probe's output reaches RunTimeLogs.Logs, which SetMaxTime parses on later ticks.
            Task.Run(() => new Execute(cmd, "VideoCut").RunCmd());
            timer.Start();
        }

        /// <summary>
        /// 设置最大时间
        /// </summary>
        private void SetMaxTime()
        {
            // Runs on each tick until max is non-zero. It takes the first log line that parses as
            // a number, so "125.360000" gives 125 because the cast truncates. If nothing parses
            // yet, max stays 0 and the next tick tries again.
            if (max == 0 && RunTimeLogs.Logs != null)
            {
                string[] arr = RunTimeLogs.Logs.Split('\n');
                foreach (var s in arr)
                {
                    string s2 = s.Replace("\r", "");
                    double d = 0;
                    if (double.TryParse(s2, out d))
                    {
                        max = (int)d; //视频时长，单位是秒
                        break;
                    }
                }
                progressBar.Maximum = max;
                // Once a duration is known the cut starts at once, and StartConvert replaces max
                // with the range length.
                if(max>0)
                {
                    SetStopBtnShow();
                    this.StartConvert();
                }
            }
        }

        /// <summary>
        /// 不断的获取转换进度百分比
        /// </summary>
        private void UpdateProgress()
        {
            // Reads the second-to-last line, because the piece after the final '\n' is empty or
            // still being written.
            if (RunTimeLogs.Logs.Contains("\n") && RunTimeLogs.Logs.Contains("time="))
            {
                string[] arr = RunTimeLogs.Logs.Split('\n');
                if (arr.Length >= 2)
                {
                    string log = arr[arr.Length - 2];
                    log = log.Replace("\r", "");
                    if (log.Contains("time=") && max > 0)
                    {
                        // Takes the eight characters after "time=". For example "time=00:00:25.40"
                        // gives "00:00:25", which is 25 seconds; with max at 50 the label shows
                        // 50%.
                        string d = log.Replace("time=", "$").Split('$')[1].Substring(0, 8);//时间
                        DateTime dt = DateTime.Parse(d);
                        int secs = dt.Hour * 3600 + dt.Minute * 60 + dt.Second;
                        progressBar.Value = secs;
                        lbl_progress.Text = Math.Round((secs / (double)max) * 100, 2).ToString() + "%";
                    }
                }
            }
        }

        /// <summary>
        /// 开始转换
        /// </summary>
        private void StartConvert()
        {
            // Setting type to 2 first switches the timer to progress tracking; if the marks fail
            // validation, the timer is stopped and the start button comes back.
            type = 2;
            string cmd = string.Empty;

            string startTime, endTime;
            if (CheckTimeCut(out startTime, out endTime))
            {
                cmd = new VideoConfig(Config.FFmpegPath, tbx_videoInput.Text.Trim(), tbx_videoOutput.Text.Trim(), startTime, endTime).VideoCutCmd;
                // ffmpeg's time= counts from the start mark, so progress is measured against the range.
                max = (int)(TimeSpan.Parse(endTime) - TimeSpan.Parse(startTime)).TotalSeconds;
                progressBar.Maximum = max;
            }
            else
            {
                lbl_message.Text = String.Empty;
                timer.Stop();
                SetStartBtnShow();
                return;
            }

            if (string.IsNullOrWhiteSpace(cmd))
            {
                lbl_message.Text = String.Empty;
                timer.Stop();
                SetStartBtnShow();
                MessageBox.Show("裁剪命令生成失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                runType = "视频裁剪";
                SetMessage();
                execute = new Execute(cmd, "VideoCut");
                // Both are kept so that Stop can kill this run and the timer can see when it ends.
                cutTask = Task.Run(execute.RunCmd);
            }
            catch (Exception ex)
            {
                timer.Stop();
                SetStartBtnShow();
                // Errors thrown while starting the run are logged under "VideoCompressError" and
                // also shown in a message box.
                LogHelper.WriteTxt("VideoCompressError", "【错误信息】：" + ex.ToString() + "\r\n【详细信息】：" + ex.StackTrace);
                lbl_message.Text = "[" + Path.GetFileName(tbx_videoInput.Text.Trim()) + "]" + runType + "失败！";
                lbl_message.ForeColor = Color.Red;
                MessageBox.Show(runType + "失败，" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lbl_openFolder_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrWhiteSpace(tbx_videoOutput.Text))
                return;

            // Opens the folder that holds the output file, not the file itself.
            string dirName = Path.GetDirectoryName(tbx_videoOutput.Text);
            Process.Start(dirName);
        }

        /// <summary>
        /// 设置开始按钮显示状态
        /// </summary>
        private void SetStartBtnShow()
        {
            btnOk.Text = "开始裁剪";
            btnOk.Enabled = true;
            btnOk.Visible = true;

            btnStop.Text = "取消";
            btnStop.Enabled = false;
            btnStop.Visible = false;

        }

        /// <summary>
        /// 设置停止按钮显示状态
        /// </summary>
        private void SetStopBtnShow()
        {
            btnOk.Text = "开始裁剪";
            btnOk.Enabled = false;
            btnOk.Visible = false;

            btnStop.Text = "取消";
            btnStop.Enabled = true;
            btnStop.Visible = true;
        }

        private void btnGetStartTime_Click(object sender, EventArgs e)
        {
            // Copies the player position text into the label that CheckTimeCut parses. The marks
            // come only from the player, in whatever format GetCurrPlayTime returns.
            lbl_startTime.Text = uc_VideoPlayer.GetCurrPlayTime();
        }

        private void btnGetEndTime_Click(object sender, EventArgs e)
        {
            lbl_endTime.Text = uc_VideoPlayer.GetCurrPlayTime();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: input and output rows at the top, the player filling the middle, the
        /// cut controls on the left and the progress area at the bottom. It also sets the 500 ms
        /// timer and lets only the input box accept drops.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.timer = new Timer(this.components);
            this.panel4 = new Panel();
            this.panel5 = new Panel();
            this.lbl_openFolder = new Label();
            this.lbl_progress = new Label();
            this.progressBar = new ProgressBar();
            this.lbl_message = new Label();
            this.panel3 = new Panel();
            this.panel2 = new Panel();
            this.panelPlayer = new Panel();
            this.panel6 = new Panel();
            this.gbx_cutVideo = new GroupBox();
            this.btnGetEndTime = new Button();
            this.btnGetStartTime = new Button();
            this.lbl_endTime = new Label();
            this.lbl_startTime = new Label();
            this.label8 = new Label();
            this.label2 = new Label();
            this.btnStop = new Button();
            this.btnOk = new Button();
            this.panel1 = new Panel();
            this.btn_chooseOutput = new Button();
            this.btn_chooseInput = new Button();
            this.tbx_videoInput = new TextBox();
            this.tbx_videoOutput = new TextBox();
            this.label1 = new Label();
            this.label4 = new Label();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.gbx_cutVideo.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new EventHandler(this.timer_Tick);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel5);
            this.panel4.Controls.Add(this.progressBar);
            this.panel4.Controls.Add(this.lbl_message);
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(3, 448);
            this.panel4.Margin = new Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(844, 69);
            this.panel4.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.panel5.Controls.Add(this.lbl_openFolder);
            this.panel5.Controls.Add(this.lbl_progress);
            this.panel5.Location = new Point(699, 42);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(140, 20);
            this.panel5.TabIndex = 6;
            // 
            // lbl_openFolder
            // 
            this.lbl_openFolder.AutoSize = true;
            this.lbl_openFolder.Cursor = Cursors.Hand;
            this.lbl_openFolder.Dock = DockStyle.Left;
            this.lbl_openFolder.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_openFolder.ForeColor = Color.CornflowerBlue;
            this.lbl_openFolder.Location = new Point(0, 0);
            this.lbl_openFolder.Name = "lbl_openFolder";
            this.lbl_openFolder.Size = new Size(56, 17);
            this.lbl_openFolder.TabIndex = 4;
            this.lbl_openFolder.Text = "打开目录";
            this.lbl_openFolder.Visible = false;
            this.lbl_openFolder.Click += new EventHandler(this.lbl_openFolder_Click);
            // 
            // lbl_progress
            // 
            this.lbl_progress.AutoSize = true;
            this.lbl_progress.Dock = DockStyle.Right;
            this.lbl_progress.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_progress.Location = new Point(114, 0);
            this.lbl_progress.Name = "lbl_progress";
            this.lbl_progress.Size = new Size(26, 17);
            this.lbl_progress.TabIndex = 3;
            this.lbl_progress.Text = "0%";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.progressBar.Location = new Point(230, 7);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new Size(614, 23);
            this.progressBar.TabIndex = 1;
            // 
            // lbl_message
            // 
            this.lbl_message.AutoSize = true;
            this.lbl_message.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbl_message.Location = new Point(227, 42);
            this.lbl_message.Name = "lbl_message";
            this.lbl_message.Size = new Size(56, 17);
            this.lbl_message.TabIndex = 0;
            this.lbl_message.Text = "视频裁剪";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 94);
            this.panel3.Margin = new Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(3);
            this.panel3.Size = new Size(850, 520);
            this.panel3.TabIndex = 6;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelPlayer);
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(844, 445);
            this.panel2.TabIndex = 8;
            // 
            // panelPlayer
            // 
            this.panelPlayer.Dock = DockStyle.Fill;
            this.panelPlayer.Location = new Point(230, 0);
            this.panelPlayer.Name = "panelPlayer";
            this.panelPlayer.Size = new Size(614, 445);
            this.panelPlayer.TabIndex = 6;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.gbx_cutVideo);
            this.panel6.Controls.Add(this.btnStop);
            this.panel6.Controls.Add(this.btnOk);
            this.panel6.Dock = DockStyle.Left;
            this.panel6.Location = new Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(230, 445);
            this.panel6.TabIndex = 5;
            // 
            // gbx_cutVideo
            // 
            this.gbx_cutVideo.Controls.Add(this.btnGetEndTime);
            this.gbx_cutVideo.Controls.Add(this.btnGetStartTime);
            this.gbx_cutVideo.Controls.Add(this.lbl_endTime);
            this.gbx_cutVideo.Controls.Add(this.lbl_startTime);
            this.gbx_cutVideo.Controls.Add(this.label8);
            this.gbx_cutVideo.Controls.Add(this.label2);
            this.gbx_cutVideo.ForeColor = Color.CornflowerBlue;
            this.gbx_cutVideo.Location = new Point(10, 3);
            this.gbx_cutVideo.Name = "gbx_cutVideo";
            this.gbx_cutVideo.Size = new Size(210, 86);
            this.gbx_cutVideo.TabIndex = 4;
            this.gbx_cutVideo.TabStop = false;
            // 
            // btnGetEndTime
            // 
            this.btnGetEndTime.BackColor = Color.CornflowerBlue;
            this.btnGetEndTime.FlatAppearance.BorderSize = 0;
            this.btnGetEndTime.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            this.btnGetEndTime.FlatStyle = FlatStyle.Flat;
            this.btnGetEndTime.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnGetEndTime.ForeColor = Color.White;
            this.btnGetEndTime.Location = new Point(160, 49);
            this.btnGetEndTime.Name = "btnGetEndTime";
            this.btnGetEndTime.Size = new Size(40, 25);
            this.btnGetEndTime.TabIndex = 11;
            this.btnGetEndTime.Text = "获取";
            this.btnGetEndTime.UseVisualStyleBackColor = false;
            this.btnGetEndTime.Click += new EventHandler(this.btnGetEndTime_Click);
            // 
            // btnGetStartTime
            // 
            this.btnGetStartTime.BackColor = Color.CornflowerBlue;
            this.btnGetStartTime.FlatAppearance.BorderSize = 0;
            this.btnGetStartTime.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            this.btnGetStartTime.FlatStyle = FlatStyle.Flat;
            this.btnGetStartTime.Font = new Font("微软雅黑", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btnGetStartTime.ForeColor = Color.White;
            this.btnGetStartTime.Location = new Point(160, 17);
            this.btnGetStartTime.Name = "btnGetStartTime";
            this.btnGetStartTime.Size = new Size(40, 25);
            this.btnGetStartTime.TabIndex = 10;
            this.btnGetStartTime.Text = "获取";
            this.btnGetStartTime.UseVisualStyleBackColor = false;
            this.btnGetStartTime.Click += new EventHandler(this.btnGetStartTime_Click);
            // 
            // lbl_endTime
            // 
            this.lbl_endTime.AutoSize = true;
            this.lbl_endTime.Location = new Point(83, 51);
            this.lbl_endTime.Name = "lbl_endTime";
            this.lbl_endTime.Size = new Size(71, 19);
            this.lbl_endTime.TabIndex = 9;
            this.lbl_endTime.Text = "00:00:00";
            // 
            // lbl_startTime
            // 
            this.lbl_startTime.AutoSize = true;
            this.lbl_startTime.Location = new Point(83, 19);
            this.lbl_startTime.Name = "lbl_startTime";
            this.lbl_startTime.Size = new Size(71, 19);
            this.lbl_startTime.TabIndex = 8;
            this.lbl_startTime.Text = "00:00:00";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 51);
            this.label8.Name = "label8";
            this.label8.Size = new Size(69, 19);
            this.label8.TabIndex = 4;
            this.label8.Text = "结束时间:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 19);
            this.label2.TabIndex = 0;
            this.label2.Text = "开始时间:";
            // 
            // btnStop
            // 
            this.btnStop.BackColor = Color.CornflowerBlue;
            this.btnStop.FlatAppearance.BorderSize = 0;
            this.btnStop.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            this.btnStop.FlatStyle = FlatStyle.Flat;
            this.btnStop.ForeColor = Color.White;
            this.btnStop.Location = new Point(34, 128);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new Size(164, 30);
            this.btnStop.TabIndex = 7;
            this.btnStop.Text = "取消";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Visible = false;
            this.btnStop.Click += new EventHandler(this.btnStop_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.CornflowerBlue;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.Location = new Point(34, 128);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(164, 30);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "开始裁剪";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_chooseOutput);
            this.panel1.Controls.Add(this.btn_chooseInput);
            this.panel1.Controls.Add(this.tbx_videoInput);
            this.panel1.Controls.Add(this.tbx_videoOutput);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(2, 3, 2, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(850, 94);
            this.panel1.TabIndex = 4;
            // 
            // btn_chooseOutput
            // 
            this.btn_chooseOutput.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_chooseOutput.BackColor = Color.CornflowerBlue;
            this.btn_chooseOutput.FlatAppearance.BorderSize = 0;
            this.btn_chooseOutput.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            this.btn_chooseOutput.FlatStyle = FlatStyle.Flat;
            this.btn_chooseOutput.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btn_chooseOutput.ForeColor = Color.White;
            this.btn_chooseOutput.Location = new Point(743, 48);
            this.btn_chooseOutput.Margin = new Padding(2, 3, 2, 3);
            this.btn_chooseOutput.Name = "btn_chooseOutput";
            this.btn_chooseOutput.Size = new Size(100, 30);
            this.btn_chooseOutput.TabIndex = 8;
            this.btn_chooseOutput.Text = "选择";
            this.btn_chooseOutput.UseVisualStyleBackColor = false;
            this.btn_chooseOutput.Click += new EventHandler(this.btn_chooseOutput_Click);
            // 
            // btn_chooseInput
            // 
            this.btn_chooseInput.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_chooseInput.BackColor = Color.CornflowerBlue;
            this.btn_chooseInput.FlatAppearance.BorderSize = 0;
            this.btn_chooseInput.FlatAppearance.MouseOverBackColor = Color.RoyalBlue;
            this.btn_chooseInput.FlatStyle = FlatStyle.Flat;
            this.btn_chooseInput.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.btn_chooseInput.ForeColor = Color.White;
            this.btn_chooseInput.Location = new Point(743, 14);
            this.btn_chooseInput.Margin = new Padding(2, 3, 2, 3);
            this.btn_chooseInput.Name = "btn_chooseInput";
            this.btn_chooseInput.Size = new Size(100, 30);
            this.btn_chooseInput.TabIndex = 8;
            this.btn_chooseInput.Text = "选择";
            this.btn_chooseInput.UseVisualStyleBackColor = false;
            this.btn_chooseInput.Click += new EventHandler(this.btn_chooseInput_Click);
            // 
            // tbx_videoInput
            // 
            this.tbx_videoInput.AllowDrop = true;
            this.tbx_videoInput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbx_videoInput.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.tbx_videoInput.ForeColor = Color.CornflowerBlue;
            this.tbx_videoInput.Location = new Point(116, 16);
            this.tbx_videoInput.Margin = new Padding(2, 3, 2, 3);
            this.tbx_videoInput.Name = "tbx_videoInput";
            this.tbx_videoInput.Size = new Size(607, 26);
            this.tbx_videoInput.TabIndex = 3;
            this.tbx_videoInput.DragDrop += new DragEventHandler(this.tbx_videoInput_DragDrop);
            this.tbx_videoInput.DragEnter += new DragEventHandler(this.tbx_videoInput_DragEnter);
            // 
            // tbx_videoOutput
            // 
            this.tbx_videoOutput.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tbx_videoOutput.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.tbx_videoOutput.ForeColor = Color.CornflowerBlue;
            this.tbx_videoOutput.Location = new Point(116, 50);
            this.tbx_videoOutput.Margin = new Padding(2, 3, 2, 3);
            this.tbx_videoOutput.Name = "tbx_videoOutput";
            this.tbx_videoOutput.Size = new Size(607, 26);
            this.tbx_videoOutput.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.CornflowerBlue;
            this.label1.Location = new Point(9, 18);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(107, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "视频输入地址：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = Color.CornflowerBlue;
            this.label4.Location = new Point(9, 53);
            this.label4.Margin = new Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(107, 19);
            this.label4.TabIndex = 6;
            this.label4.Text = "视频输出地址：";
            // 
            // Uc_VideoCut
            // 
            this.AutoScaleDimensions = new SizeF(9F, 19F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(4, 5, 4, 5);
            this.Name = "Uc_VideoCut";
            this.Size = new Size(850, 614);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.gbx_cutVideo.ResumeLayout(false);
            this.gbx_cutVideo.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
