/*
 * An asynchronous file logger. Callers format their lines and enqueue them, and one background
 * task started from the static constructor drains the queue into a daily file. A ManualResetEvent
 * wakes that task after each enqueue. Messages below the configured level are dropped before they
 * are formatted. The folder and minimum level come from the appSettings keys logDir and LogLevel,
 * with DebugLogs and Info as fallbacks.
 */
using NewLife;
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DRARELOR.Scan.ClientData.Common.Enums;

namespace System
{
	public class XLogHelper
	{
		public static string logDir = "DebugLogs";
		//队列：输入
		private readonly static ConcurrentQueue<string> _que = new ConcurrentQueue<string>();
		private static LogLevelEnum LogLevel = LogLevelEnum.Info;
		private readonly static ManualResetEvent _mre = new ManualResetEvent(false);
		private readonly static ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

		/// <summary>
		/// 【静态构造函数】初始化日志系统配置和启动异步写入任务
		/// </summary>
		static XLogHelper()
		{
			string logDirConfig = ConfigurationManager.AppSettings["logDir"];
			if (!string.IsNullOrEmpty(logDirConfig))
			{
				logDir = logDirConfig;
			}

			string logLevelConfig = ConfigurationManager.AppSettings["LogLevel"];
			if (!string.IsNullOrEmpty(logLevelConfig))
			{
				Type type = typeof(LogLevelEnum);
				LogLevelEnum logLevel;
				// Both a successful parse and a defined member are required, so an unknown name or
				// an out-of-range number keeps the Info default.
				if (Enum.TryParse<LogLevelEnum>(logLevelConfig, out logLevel) && Enum.IsDefined(type, logLevel))
				{
					LogLevel = logLevel;
				}
			}
			// The task loops forever, so it is started once here and never awaited.
			Task.Factory.StartNew(() => { Initialize(); });
		}

		/// <summary>
		/// 增加待写入日志
		/// </summary>
		/// <param name="message">待写入日志</param>
		/// <param name="logEnum">日志类型</param>
		public static void WriteLine(string message, LogLevelEnum logEnum = LogLevelEnum.Info)
		{
			try
			{
				// Levels are compared by their enum values. A message whose level is below the
				// current threshold is discarded, and exceptions anywhere in this method are
				// swallowed.
				if (logEnum < LogLevel)
				{
					return;
				}
				int num = Thread.CurrentThread.ManagedThreadId;
				int taskId = Task.CurrentId.HasValue ? Task.CurrentId.Value : -1;
				message = FormatLog(num, taskId, logEnum, message);
				_que.Enqueue(message);
				_mre.Set();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 增加DEBUG日志
		/// </summary>
		/// <param name="message"></param>
		public static void LogDebug(string message)
		{
			WriteLine(message, LogLevelEnum.Debug);
		}

		/// <summary>
		/// 增加一般业务日志
		/// </summary>
		/// <param name="message"></param>
		public static void LogInfo(string message)
		{
			WriteLine(message, LogLevelEnum.Info);
		}

		/// <summary>
		/// 增加警告日志
		/// </summary>
		/// <param name="message"></param>
		public static void LogWarn(string message)
		{
			WriteLine(message, LogLevelEnum.Warn);
		}

		/// <summary>
		/// 增加错误日志
		/// </summary>
		/// <param name="message"></param>
		public static void LogError(string message)
		{
			WriteLine(message, LogLevelEnum.Error);
		}

		public static void LogError(Exception ex)
		{
			// A null exception still logs an empty error line.
			LogError(ex?.ToString() ?? "");
		}

		/// <summary>
		/// 增加致命错误日志
		/// </summary>
		/// <param name="message"></param>
		public static void LogFatal(string message)
		{
			WriteLine(message, LogLevelEnum.Fatal);
		}

		/// <summary>
		/// 设置最低写入日志等级
		/// </summary>
		/// <param name="logLevel"></param>
		public static void SetLogLevel(LogLevelEnum logLevel)
		{
			LogLevel = logLevel;
		}

		private static void Initialize()
		{
			while (true)
			{
				_mre.WaitOne();
				// The event is reset before writing. An enqueue during the write then sets it
				// again and triggers another pass, so a message never waits for a later one to
				// arrive.
				_mre.Reset();
				try
				{
					write();
				}
				catch { }
				Thread.Sleep(1);
			}
		}

		/// <summary>
		/// 执行同步写
		/// </summary>
		private static void write()
		{
			var logPath = GetPhysicalPath(logDir);
			if (!Directory.Exists(logPath))
			{
				Directory.CreateDirectory(logPath);
			}
			// There is one file per day, named from today's date as yyyyMMdd with a .log
			// extension. The name is recomputed on each pass, so a new day starts a new file.
			logPath = Path.Combine(logPath, $"{DateTime.Now.ToString("yyyyMMdd")}.log");
			try
			{
				_lock.EnterWriteLock();
				writeLog(logPath);
			}
			finally
			{
				_lock.ExitWriteLock();
			}
		}

		/// <summary>
		/// 路径转换(若传参没有指定盘符就是用项目所在盘否则使用配置的)
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		private static string GetPhysicalPath(string path)
		{
			string newPath = AppDomain.CurrentDomain.BaseDirectory;

			if (!string.IsNullOrEmpty(path))
			{
				// Forward slashes are removed and outer backslashes are trimmed. An empty path
				// gives the base directory itself. A rooted value such as D:\Logs replaces the
				// base, because Path.Combine returns a rooted second argument unchanged.
				path = path.Replace(@"/", "").Replace(@"\", @"\")
					.TrimStart(new char[1] { '\\' }).TrimEnd(new char[1] { '\\' });
				newPath = Path.Combine(newPath, path);
			}

			return newPath;
		}

		/// <summary>
		/// 格式化日志消息
		/// </summary>
		/// <param name="threadId"></param>
		/// <param name="taskId"></param>
		/// <param name="logEnum"></param>
		/// <param name="msg"></param>
		/// <returns></returns>
		public static string FormatLog(int threadId, int taskId, LogLevelEnum logEnum, string msg)
		{
			// A task id of -1, used when no task is running, prints as 无. For thread 5 at Warn
			// with text x, the result is the current time, a full-width colon, then
			// [线程ID:5][TaskID:无][Warn] x.
			msg = string.Format("[线程ID:{0}][TaskID:{1}][{2}] {3}", threadId,
				taskId <= -1 ? "无" : taskId.ToString(), logEnum, msg);
			return $"{DateTime.Now}：{msg}";
		}

		/// <summary>
		/// 批量写过程
		/// </summary>
		/// <param name="logPath"></param>
		private static void writeLog(string logPath)
		{
			// The file opens in append mode as UTF-8. The loop drains until the queue is empty or
			// a dequeue fails, so one pass writes every line queued so far under a single file
			// open.
			using (StreamWriter sw = new StreamWriter(logPath, true, Encoding.UTF8))
			{
				while (_que.Any())
				{
					string strTemp;
					if (!_que.TryDequeue(out strTemp))
					{
						break;
					}
					sw.WriteLine(strTemp);
				}
			}
		}
	}
}
