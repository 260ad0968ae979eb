namespace SyriVia
{
    /// <summary>
    /// 日志文件,类构建方法写自定义方法

    /// </summary>
    /// <remarks>
    ///      程序编写,调用logWriter.Write()即可
    /// </remarks> 
    public class logFile
    {
        public logFile()
        {
        }
    }

    /// <summary>
    /// 日志文件的简单应用,可以在这里写自定义日志文件

    /// </summary>

    #region 网站服务器端系统日志


    public class serverLog
    {
        public serverLog()
        {
        }

    /// <summary>
    /// 写入一个系统错误信息
    /// </summary>
    /// <param name="serverName">服务器名字(服务器产生日志信息),可能在多台服务器集群下</param>
    /// <param name="logType">日志类型</param>
    /// <param name="dateTime">日志产生的时间</param>
    /// <param name="userId">用户ID</param>
    /// <param name="userName">用户名</param>
    /// <param name="content">日志内容</param>
        public static void addLog(string serverName, string logType, string dateTime, int userId, string userName, string content)
        { 
            // The time is used as given rather than read from the clock. For example, dateTime
            // "T", userId 5, userName "a" and content "x" give "时间:T 用户:5(a)  : x". A null string
            // joins as empty.
            logWriter.Write(serverName, logType, "时间:"+dateTime+" 用户:" + userId + "(" + userName + ")  : " + content);
        }

    }
 #endregion

    #region 客户端系统日志
    /// <summary>
    /// 客户端系统日志类
    /// </summary>
    public class clientLog
    {
        public clientLog()
        {
        }

        /// <summary>
        /// 写入一个客户端系统错误信息
        /// </summary>
        /// <param name="clientName">客户端名字</param>
        /// <param name="logType">日志类型</param>
        /// <param name="dateTime">日志产生的时间</param>
        /// <param name="userId">用户ID</param>
        /// <param name="userName">用户名</param>
        /// <param name="content">日志内容</param>
        public static void addLog(string clientName, string logType, string dateTime, int userId, string userName, string content)
        {
            // Same layout as serverLog.addLog, so server and client entries read alike; only the
            // first argument differs, carrying the client name.
            logWriter.Write(clientName, logType, "时间:" + dateTime + " 用户:" + userId + "(" + userName + ")  : " + content);
        }
    }
    #endregion

 }
