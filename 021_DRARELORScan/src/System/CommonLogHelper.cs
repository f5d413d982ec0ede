/*
 * Provides per-type file loggers that queue formatted lines from callers and append them to a
 * daily file on a background loop. GetLogger caches one instance per Type in a concurrent
 * dictionary, and each instance starts its own endless writer task in its constructor. WriteLine
 * filters by a level shared by all instances, formats the line, enqueues it and signals that
 * instance's event. The writer loop waits on the event, resets it and drains the whole queue into
 * BaseDirectory\<folder>\yyyyMMdd.log as UTF-8. The LogLevel app setting, read in every
 * constructor, and SetLogLevel both overwrite the shared level.
 */
using System.Collections.Concurrent;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DRARELOR.Scan.ClientData.Common.Enums;

namespace System
{
    /// <summary>
    /// 日志类
    /// </summary>
    public class CommonLogHelper
    {
        /// <summary>
        /// 日志类集合
        /// </summary>
        static ConcurrentDictionary<Type, CommonLogHelper> loggerDictionary = new ConcurrentDictionary<Type, CommonLogHelper>();

        /// <summary>
        /// 日志文件存放路径
        /// </summary>
        private string LogSavePath;

        /// <summary>
        /// 获取日志记录实例
        /// </summary>
        /// <returns>返回日志记录类实例</returns>
        public static CommonLogHelper GetLogger(Type type)
        {
            // GetOrAdd may run the factory more than once when callers race, but only one instance
            // is stored and returned for each Type.
            return loggerDictionary.GetOrAdd(type, (typeInfo) =>
            {
                string logdir = "\\LogFile";

                // Null or non-class types such as interfaces and structs keep the LogFile folder,
                // while classes use Type.Name, so classes with the same short name in different
                // namespaces share one folder.
                if (typeInfo != null && typeInfo.IsClass)
                {
                    logdir = "\\" + typeInfo.Name ;
                }
                return new CommonLogHelper(logdir);
            });
        }

        /// <summary>
        /// Each logger has its own event, so a Set wakes only the writer loop of that logger, which
        /// drains its own queue.
        /// </summary>
        ManualResetEvent manualReset = new ManualResetEvent(false);

        private readonly ConcurrentQueue<string> messageQueue = new ConcurrentQueue<string>();

        /// <param name="logdir">文件存放文件夹名称</param>
        private CommonLogHelper(string logdir)
        {
            LogSavePath = logdir;
            // Enum.TryParse also accepts numeric strings, so IsDefined is what rejects a number
            // that matches no member; such a value leaves the level unchanged.
            var configLogLevel = ConfigurationManager.AppSettings["LogLevel"];
            if (!string.IsNullOrEmpty(configLogLevel))
            {
                Type enumType = typeof(LogLevelEnum);
                LogLevelEnum logLevel;
                if (Enum.TryParse(configLogLevel, out logLevel))
                {
                    if (Enum.IsDefined(enumType, logLevel))
                    {
                        // This writes the static level, so creating any new logger re-applies the
                        // configured value over an earlier SetLogLevel call.
                        LogLevel = logLevel;
                    }
                }
            }
            // The loop in Initialize never returns, so each cached logger keeps one task busy for
            // the life of the process.
            Task.Factory.StartNew(() => Initialize());
        }



        /// <summary>
        /// 写入日志
        /// </summary>
        /// <param name="message">日志内容</param>
        /// <param name="logEnum">日志等级</param>
        public void WriteLine(string message, LogLevelEnum logEnum = LogLevelEnum.Info)
        {
            try
            {
                // The comparison uses the underlying enum values, so the order of the LogLevelEnum
                // members decides which levels pass the shared threshold.
                if (logEnum < LogLevel)
                {
                    return;
                }

                int threadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                // The value -1 marks a call made outside any Task, and FormatLog prints it as 无.
                int taskId = System.Threading.Tasks.Task.CurrentId == null ? -1 : System.Threading.Tasks.Task.CurrentId.Value;
                message = FormatLog(threadId, taskId, logEnum, message);
                messageQueue.Enqueue(message);

                // The message is queued before Set, so even a writer that is mid-drain picks it up
                // in this pass or the next.
                manualReset.Set();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 记录debug日志
        /// </summary>
        /// <param name="message"></param>
        public void LogDebug(string message)
        {
            WriteLine(message, LogLevelEnum.Debug);
        }

        /// <summary>
        /// 记录普通信息
        /// </summary>
        /// <param name="message"></param>
        public void LogInfo(string message)
        {
            WriteLine(message, LogLevelEnum.Info);
        }

        /// <summary>
        /// 记录警告
        /// </summary>
        /// <param name="message"></param>
        public void LogWarn(string message)
        {
            WriteLine(message, LogLevelEnum.Warn);
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        /// <param name="message"></param>
        public void LogError(string message)
        {
            WriteLine(message, LogLevelEnum.Error);
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        /// <param name="ex"></param>
        public void LogError(Exception ex)
        {
            // A null exception is logged as an empty error line rather than dropped.
            LogError(ex?.ToString() ?? "");
        }

        /// <summary>
        /// 记录严重错误
        /// </summary>
        /// <param name="message"></param>
        public void LogFatal(string message)
        {
            WriteLine(message, LogLevelEnum.Fatal);
        }

        /// <summary>
        /// Because this field is static, one threshold applies to every logger instance.
        /// </summary>
        static LogLevelEnum LogLevel= LogLevelEnum.Info;

        /// <summary>
        /// 设置日志记录等级
        /// </summary>
        /// <param name="logLevel"></param>
        public static void SetLogLevel(LogLevelEnum logLevel)
        {
            LogLevel = logLevel;
        }


        /// <summary>
        /// 初始化方法
        /// </summary>
        private void Initialize()
        {
            while (true)
            {
                manualReset.WaitOne();
                // Resetting before draining means a Set that arrives during write() leaves the
                // event signalled and the loop runs again, and anything queued before that Set is
                // drained in the current pass anyway.
                manualReset.Reset();
                write();
                // Messages enqueued during this pause build up and are written together in the
                // next pass.
                Thread.Sleep(1);
            }
        }

        private void write()
        {
            try
            {
                // The directory and the date-based file name are recomputed on every pass, so a
                // batch written after local midnight goes to the new day's file.
                var logDir = GetPhysicalPath();
                if (!System.IO.Directory.Exists(logDir))
                {
                    System.IO.Directory.CreateDirectory(logDir);
                }
                var logPath = System.IO.Path.Combine(logDir, DateTime.Now.ToString("yyyyMMdd") + ".log");
               
                // IO failures are swallowed here, and messages not yet dequeued stay queued for
                // the next wake-up.
                writeLog(logPath);
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// 获取文件存放物理路径
        /// </summary>
        private string GetPhysicalPath()
        {
            string logDir = LogSavePath;
            string LogBaseDir = AppDomain.CurrentDomain.BaseDirectory;
            if (!string.IsNullOrEmpty(logDir))
            {
                // For "\\LogFile" this gives "LogFile", so the folder is BaseDirectory\LogFile.
                logDir = logDir.Replace("/", "").Replace("~", "").Replace("\\\\", "\\").TrimStart('\\').TrimEnd('\\');//处理空路径
                LogBaseDir = System.IO.Path.Combine(LogBaseDir, logDir);
            }
            return LogBaseDir;
        }

        /// <summary>
        /// 格式化日志信息
        /// </summary>
        /// <param name="threadId">线程ID</param>
        /// <param name="taskId">任务ID</param>
        /// <param name="logEnum">日志等级</param>
        /// <param name="msg">日志内容</param>
        /// <returns></returns>
        public static string FormatLog(int threadId, int taskId, LogLevelEnum logEnum, string msg)
        {
            msg = string.Format("【线程:{0}  任务数:{1}】【{2}】{3}", threadId, taskId <= -1 ? "无" : taskId + "", logEnum, msg);
            // The result looks like 【日期:<DateTime.Now in current culture> 【线程:t
            // 任务数:n】【Level】message, and the time is taken when WriteLine runs, not when the line
            // reaches the file.
            return string.Format("【日期:{0} {1}", DateTime.Now, msg);
        }

        /// <param name="logPath"></param>
        private void writeLog(string logPath)
        {
            // The file is opened in append mode once per drain pass and closed afterwards, so it
            // is not held open between passes.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(logPath, true, System.Text.Encoding.UTF8))
            {
                // The loop keeps draining until the queue is empty, including lines enqueued while
                // it writes, and the break stops it if TryDequeue finds nothing after Any reported
                // items.
                while (messageQueue.Any())
                {
                    string message = "";
                    if (messageQueue.TryDequeue(out message))
                    {
                        sw.WriteLine(message);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
    }//end class
}
