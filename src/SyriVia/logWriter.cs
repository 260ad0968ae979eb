/*
 * Appends one line per call to a file in a log folder under the application base directory, named
 * by the current short date so each day gets its own file. A static lock lets only one thread in
 * the process write at a time, and failures while writing are swallowed.
 */
using System;
using System.IO;
using System.Threading;

namespace SyriVia
{
    /// <summary>
    /// 日志写入类,把日志追加到程序目录下 log 文件夹中按日期命名的文件
    /// </summary>
    public sealed class logWriter
    {
        public logWriter()
        {
        }

        #region 方法和变量定义
        #region 变量申明
        /// <summary>
        /// Shared by every Write call, so appends to the same day's file do not overlap.
        /// </summary>
        private static object lockObject=new object();
        #endregion

        /// <summary>
        /// 写入一条日志
        /// </summary>
        /// <param name="eventSource">日志来源</param>
        /// <param name="logName">日志类型</param>
        /// <param name="errorMessage">日志内容</param>
        static public void Write(string eventSource, string logName, string errorMessage)
        {

            try
            {
                Monitor.Enter(lockObject);
                string path=AppDomain.CurrentDomain.BaseDirectory;
                DirectoryInfo di =new DirectoryInfo(Path.Combine(path, "log"));
                if ( ! di.Exists )
                {
                    di.Create();
                }
                // Slashes in the culture's short date become hyphens, since they would otherwise
                // be read as path separators.
                String filepath = Path.Combine(di.FullName , DateTime.Now.ToShortDateString().Replace('\\','-').Replace('/','-')+".log");
                StreamWriter sw= File.AppendText(filepath);
                sw.WriteLine("日志来源:"+eventSource + "  日志类型:" +logName + "  "+errorMessage);
                sw.Flush();
                sw.Dispose();

            }
            catch
            {

            }
            finally
            {
                Monitor.Exit(lockObject);
            }

        }
        #endregion
    }
}
