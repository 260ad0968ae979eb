/*
 * Checks the log writers' output by clearing the log folder, running a write and comparing the
 * lines read back, covering line formats, appending, concurrent writes and a blocked folder path.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace SyriVia.Tests
{
    /// <summary>
    /// 日志测试,共用一个 log 文件夹,所以放在一个类中依次执行
    /// </summary>
    public class logTests
    {
        static readonly string logDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");

        /// <summary>
        /// 删除 log 文件夹,执行写入,读回当天的日志文件
        /// </summary>
        static string[] freshLog(Action write)
        {
            // Removing the folder first makes each test show that the write recreates it and sees
            // no earlier lines.
            if (Directory.Exists(logDir)) Directory.Delete(logDir, true);
            write();
            // Single() throws unless exactly one .log file exists, so every write in a test must
            // land in the same file.
            return File.ReadAllLines(Directory.GetFiles(logDir, "*.log").Single());
        }

        [Fact]
        public void writeCreatesFolderAndAppendsLine()
        {
            Assert.Equal(new[] { "日志来源:A  日志类型:B  C" }, freshLog(() => logWriter.Write("A", "B", "C")));
        }

        [Fact]
        public void serverLogWritesFullLine()
        {
            Assert.Equal(new[] { "日志来源:web01  日志类型:错误  时间:t 用户:7(tom)  : 超时" },
                freshLog(() => serverLog.addLog("web01", "错误", "t", 7, "tom", "超时")));
        }

        [Fact]
        public void clientLogWritesFullLine()
        {
            Assert.Equal(new[] { "日志来源:pc01  日志类型:信息  时间:t 用户:8(ann)  : 登录" },
                freshLog(() => clientLog.addLog("pc01", "信息", "t", 8, "ann", "登录")));
        }

        [Fact]
        public void secondWriteAppendsToSameFile()
        {
            Assert.Equal(new[] { "日志来源:A  日志类型:B  1", "日志来源:A  日志类型:B  2" },
                freshLog(() => { logWriter.Write("A", "B", "1"); logWriter.Write("A", "B", "2"); }));
        }

        [Fact]
        public void concurrentWritesKeepEveryLineWhole()
        {
            // Eight messages, each its index followed by 20000 'x' characters, so that lines are
            // long enough to tear if appends interleave.
            var messages = Enumerable.Range(0, 8).Select(i => i + new string('x', 20000)).ToArray();
            var threads = messages.Select(m => new Thread(() => { for (int i = 0; i < 25; i++) logWriter.Write("A", "B", m); })).ToArray();
            var lines = freshLog(() => { foreach (var t in threads) t.Start(); foreach (var t in threads) t.Join(); });
            var expected = messages.SelectMany(m => Enumerable.Repeat("日志来源:A  日志类型:B  " + m, 25));
            // Both sides are sorted because thread order is unspecified, so 8 threads × 25 writes
            // must give exactly these 200 whole lines.
            Assert.Equal(expected.OrderBy(s => s), lines.OrderBy(s => s));
        }

        [Fact]
        public void failedWriteDoesNotThrow()
        {
            if (Directory.Exists(logDir)) Directory.Delete(logDir, true);
            // A plain file at the folder's path blocks creating the directory, so the test passes
            // only if Write returns without throwing.
            File.WriteAllText(logDir, "");
            try { logWriter.Write("A", "B", "C"); }
            finally { File.Delete(logDir); }
        }
    }
}
