using System;
using System.IO;

namespace VideoCompress.Service
{
    /// <summary>
    /// 把日志写到程序目录下的 Logs 文件夹，每天每个名称一个文件
    /// </summary>
    public static class LogHelper
    {
        private static readonly object fileLock = new object();

        public static void WriteTxt(string name, string text)
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
            string file = Path.Combine(dir, name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            lock (fileLock)
            {
                Directory.CreateDirectory(dir);
                File.AppendAllText(file, "【" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "】\r\n" + text + "\r\n");
            }
        }
    }
}
