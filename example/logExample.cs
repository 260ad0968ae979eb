/*
 * Writes one entry through each of serverLog, clientLog and logWriter, then prints the log files
 * to the console.
 */
using System;
using System.IO;

namespace SyriVia
{
    /// <summary>
    /// 示例:写入三条日志,再打印 log 文件夹中的内容
    /// </summary>
    class logExample
    {
        static void Main()
        {
            serverLog.addLog("web01", "错误", DateTime.Now.ToString(), 1, "admin", "服务器日志");
            clientLog.addLog("pc01", "信息", DateTime.Now.ToString(), 2, "guest", "客户端日志");
            logWriter.Write("example", "调试", "直接写入");
            // Reads every file in the log folder, whatever its extension, and echoes its text as
            // is.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log")))
                Console.Write(File.ReadAllText(file));
        }
    }
}
