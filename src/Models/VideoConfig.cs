using System;

namespace VideoCompress.Client.Models
{
    /// <summary>
    /// 生成 ffprobe / ffmpeg 的命令行，所有路径都加引号
    /// </summary>
    public class VideoConfig
    {
        private readonly string exePath;
        private readonly string input;
        private readonly string output;
        private readonly string startTime;
        private readonly string endTime;

        /// <summary>
        /// 获取视频时长用
        /// </summary>
        public VideoConfig(string exePath, string input)
        {
            this.exePath = exePath;
            this.input = input;
        }

        /// <summary>
        /// 裁剪视频用，时间格式 hh:mm:ss
        /// </summary>
        public VideoConfig(string exePath, string input, string output, string startTime, string endTime)
            : this(exePath, input)
        {
            this.output = output;
            this.startTime = startTime;
            this.endTime = endTime;
        }

        /// <summary>
        /// 只输出视频时长（秒）的 ffprobe 命令，缺值时为空
        /// </summary>
        public string VideoTimesCmd
        {
            get
            {
                if (String.IsNullOrWhiteSpace(exePath) || String.IsNullOrWhiteSpace(input))
                {
                    return String.Empty;
                }
                return Quote(exePath) + " -v error -show_entries format=duration -of default=noprint_wrappers=1:nokey=1 " + Quote(input);
            }
        }

        /// <summary>
        /// 重新编码裁剪 startTime 到 endTime 的 ffmpeg 命令，覆盖输出文件，缺值时为空
        /// </summary>
        public string VideoCutCmd
        {
            get
            {
                if (String.IsNullOrWhiteSpace(VideoTimesCmd) || String.IsNullOrWhiteSpace(output)
                    || String.IsNullOrWhiteSpace(startTime) || String.IsNullOrWhiteSpace(endTime))
                {
                    return String.Empty;
                }
                return Quote(exePath) + " -nostdin -y -ss " + startTime + " -to " + endTime + " -i " + Quote(input) + " " + Quote(output);
            }
        }

        private static string Quote(string path)
        {
            return "\"" + path + "\"";
        }
    }
}
