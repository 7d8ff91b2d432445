using System.Configuration;

namespace VideoCompress.Client
{
    /// <summary>
    /// 程序设置：支持的视频格式，ffmpeg 与 ffprobe 的路径（App.config 的 appSettings）
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// 文件对话框的过滤模式，也用来判断拖入文件的后缀
        /// </summary>
        public const string SupportedVideoSuffixes = "*.mp4;*.avi;*.mkv;*.mov;*.wmv;*.flv;*.mpg;*.mpeg;*.m4v;*.webm;*.ts;*.3gp";

        /// <summary>
        /// ffmpeg 程序路径
        /// </summary>
        public static string FFmpegPath
        {
            get { return ConfigurationManager.AppSettings["FFmpegPath"]; }
        }

        /// <summary>
        /// ffprobe 程序路径
        /// </summary>
        public static string FFprobePath
        {
            get { return ConfigurationManager.AppSettings["FFprobePath"]; }
        }
    }
}
