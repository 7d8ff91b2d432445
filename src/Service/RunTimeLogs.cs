namespace VideoCompress.Service
{
    /// <summary>
    /// 运行中的命令输出，Execute 写入，界面读取并清空
    /// </summary>
    public static class RunTimeLogs
    {
        public static string Logs = string.Empty;
    }
}
