/*
 * Buffers log lines in memory and writes them to a daily file from one background loop, so callers
 * never touch the disk. WriteLine filters by the current threshold, stamps each message with time,
 * thread id and task id, enqueues it and signals an event. The loop started by the static
 * constructor wakes on that event, drains the whole queue into the file under a write lock, then
 * resets the event and waits again. The log folder and starting threshold come from the logdir and
 * loglevel app settings when they are present and valid.
 */
using System.Linq;
using System.IO;
using System.Configuration;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using DRARELOR.Scan.ClientData.Common.Enums;

namespace System
{
    public class XLogHelper
    {
        private static ConcurrentQueue<string> _que = new ConcurrentQueue<string>();
        private static ManualResetEvent _mre;
        private static ReaderWriterLockSlim _lock;

        /// <summary>
        /// Relative to the application base directory; GetPhysicalPath resolves it again before
        /// each write.
        /// </summary>
        private static string logDir = "Log\\Update";

        private static LogLevelEnum LogLevel = LogLevelEnum.Info;

        static XLogHelper()
        {
	        string strLogDir = ConfigurationManager.AppSettings["logdir"];
	        if (!string.IsNullOrEmpty(strLogDir))
		        logDir = strLogDir;
	        var strLogLevel = ConfigurationManager.AppSettings["loglevel"];
	        if (!string.IsNullOrEmpty(strLogLevel))
	        {
		        var type = typeof(LogLevelEnum);
		        // TryParse also accepts numeric strings, so a value such as "99" parses even when
		        // no member has it; IsDefined rejects that case and the Info default stays.
		        if (Enum.TryParse(strLogLevel, out LogLevelEnum enLogLevel) && Enum.IsDefined(type, enLogLevel))
		        {
			        LogLevel = enLogLevel;
		        }
	        }

	         // The event and lock must exist before the background loop starts, because Initialize
	         // waits on _mre straight away.
	         _mre = new ManualResetEvent(false);
	         _lock=new ReaderWriterLockSlim();
	        //线程开启
	        Task.Factory.StartNew(() => Initialize());
        }


        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="message"></param>
        /// <param name="logEnum"></param>
        public static void WriteLine(string message, LogLevelEnum logEnum = LogLevelEnum.Info)
        {
            try
            {
                // Compares the enum's numeric values: a message whose level is lower than the
                // threshold is dropped before any formatting.
                if (logEnum < LogLevel)
                    return ;
                int threadId = Thread.CurrentThread.ManagedThreadId;
                // Outside a running task CurrentId is null, which is stored as -1 and printed as
                // "-" by FormatLog.
                int taskId = Task.CurrentId.HasValue ? Task.CurrentId.Value : -1;

                message = FormatLog(threadId, taskId, logEnum, message);
                // Enqueue followed by Set wakes the writer loop; any exception here is swallowed
                // so logging never throws into the caller.
                _que.Enqueue(message);

           
                //控制_mre
                _mre.Set();
            }
            catch
            { }
        }

        /// <summary>
        /// debug日志
        /// </summary>
        /// <param name="message"></param>
        public static void LogDebug(string message) => WriteLine(message, LogLevelEnum.Debug);

        /// <summary>
        /// 信息日志
        /// </summary>
        /// <param name="message"></param>
        public static void LogInfo(string message) => WriteLine(message);

        /// <summary>
        /// 警告日志
        /// </summary>
        /// <param name="message"></param>
        public static void LogWarn(string message) => WriteLine(message, LogLevelEnum.Warn);

        /// <summary>
        /// 错误日志
        /// </summary>
        /// <param name="message"></param>
        public static void LogError(string message) => WriteLine(message, LogLevelEnum.Error);

        /// <summary>
       /// 错误日志
       /// </summary>
       /// <param name="message"></param>
        public static void LogError(Exception ex) => LogError(ex?.ToString() ?? "");

        public static void LogFatal(string message) => WriteLine(message, LogLevelEnum.Fatal);

        /// <summary>
        /// Affects only later WriteLine calls; lines already queued are still written.
        /// </summary>
        public static void SetLogLevel(LogLevelEnum logLevel)
        {
	        LogLevel = logLevel;
        }

        private static void Initialize()
        {
            // The loop never exits: it blocks until WriteLine signals, drains the queue, then
            // resets the event so the next Set wakes it again.
            while (true)
            {
                _mre.WaitOne();

                write();

                _mre.Reset();
                
                Thread.Sleep(1);
            }
        }

        private static void write()
        {
            var path = GetPhysicalPath(logDir);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            // The file name is the resolved folder plus the current date as yyyy-MM-dd and ".log",
            // so output rolls to a new file each day.
            var strFile = path + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            try
            {
				// Held for the whole drain so only one writer appends to the file at a time.
				_lock.EnterWriteLock();
                writeLog(strFile);
            }
            finally
            {
				_lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// 处理物理路径，传入{/}斜杠开头，则获取相应地址，否者传入物理路径
        /// 如果传入的路径为空，则返回程序目录
        /// </summary>
        /// <param name="path">传入的路径</param>
        /// <returns>处理结果后的物理路径</returns>
        private static string GetPhysicalPath(string path)
        {
            var location = AppDomain.CurrentDomain.BaseDirectory;
            if (!string.IsNullOrEmpty(path))
            {
                // Leading backslashes are trimmed because Path.Combine would otherwise treat the
                // value as rooted and discard the base directory; "~" is removed and forward
                // slashes become backslashes.
                path = path.Replace("~", "").Replace("/", "\\").TrimStart('\\').TrimEnd('\\');
                var index = path.LastIndexOf('\\') + 1;
                var length = path.Length - index;
                // If the last segment contains a dot the path is kept as given; otherwise a
                // trailing backslash is added so a file name can be appended. Example: the default
                // "Log\Update" ends in "Update", giving the base directory plus "Log\Update\".
                location = Path.Combine(location, path.Substring(index, length).Contains(".") ? path : (path + "\\"));
            }

            return location;
        }
        public static string FormatLog(int threadId, int taskId, LogLevelEnum logEnum, string msg)
        {
            // Example: thread 5, no task, level Info and message "started" give "5 - Info
            // started", with the current time prefixed by the next line.
            msg = $"{threadId} {(taskId <= -1 ? "-" : $"{taskId}")} {logEnum} {msg}";
            return $"{DateTime.Now:HH:mm:ss:fff} {msg}";
        }

        
        /// <summary>
        /// 写文件
        /// </summary>
        /// <param name="logPath"></param>
        private static void writeLog(string logPath)
        {
	        string msg;
	        // Opens the file in append mode as UTF-8 on each drain and keeps dequeuing until the
	        // queue is empty, so lines enqueued during the drain are written too.
	        using (var sw = new StreamWriter(logPath, true, Encoding.UTF8))
	        {
		        while (_que.Any() && _que.TryDequeue(out msg))
		        {
			        sw.WriteLine(msg);
		        }
	        }

        }
    }
}
