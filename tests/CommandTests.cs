using System;
using System.IO;
using VideoCompress.Client.Models;
using VideoCompress.Service;
using Xunit;

namespace VideoCompress.Client.Tests
{
    public class CommandTests
    {
        [Fact]
        public void AnEmptyValueGivesAnEmptyCommand()
        {
            Assert.Equal(string.Empty, new VideoConfig("ffprobe", " ").VideoTimesCmd);
            Assert.Equal(string.Empty, new VideoConfig("ffmpeg", "a.mp4", "", "00:00:01", "00:00:02").VideoCutCmd);
            Assert.Equal(string.Empty, new VideoConfig("ffmpeg", "a.mp4", "b.mp4", "00:00:01", null).VideoCutCmd);
        }

        [Fact]
        public void CarriageReturnEndedOutputReachesTheLogAsSeparateLines()
        {
            RunTimeLogs.Logs = string.Empty;
            new Execute("\"printf\" \"frame=1 time=00:00:01.00\\rframe=2 time=00:00:02.00\\r\\nend\"", "ExecuteTest").RunCmd();
            Assert.Equal("frame=1 time=00:00:01.00\r\nframe=2 time=00:00:02.00\r\nend\r\n", RunTimeLogs.Logs);
        }

        [Fact]
        public void AProgramThatCannotStartIsLogged()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "ExecuteMissing_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            File.Delete(log);
            new Execute("\"/no such dir/ffmpeg\" -version", "ExecuteMissing").RunCmd();
            Assert.Contains("/no such dir/ffmpeg", File.ReadAllText(log));
        }
    }
}
