/*
 * Writes log lines to a daily file from a background loop. Callers format a message, enqueue it,
 * signal an event and return at once. A single endless task, started from the static constructor,
 * wakes on that signal and drains the queue into the current day's file. The directory and minimum
 * level come from the appSettings keys "logdir" and "loglevel", which are read once when the type
 * initializes. Messages below the configured level are dropped before they are formatted.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Text;
using System.Configuration;

namespace System
{
  public class XLogHelper
  {
    /// <summary>
    /// Shared by the callers and the writer loop. Being concurrent, it needs no lock to enqueue or
    /// dequeue.
    /// </summary>
    private static readonly ConcurrentQueue<string> _que = new ConcurrentQueue<string>();
    private static string logDir = "Logs";
    private static LogLevelEnum LogLevel = LogLevelEnum.Info;
    /// <summary>
    /// Starts unsignaled. WriteLine sets it and the writer loop resets it.
    /// </summary>
    private static readonly ManualResetEvent _mre = new ManualResetEvent(false);
    private static readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim();

    static XLogHelper()
    {
      var logdir = ConfigurationManager.AppSettings["logdir"];
      if (!string.IsNullOrEmpty(logdir))
        logDir = logdir;

      var logLevel = ConfigurationManager.AppSettings["loglevel"];
      if (!string.IsNullOrEmpty(logLevel))
      {
        var type = typeof(LogLevelEnum);
        // IsDefined rejects numeric strings that TryParse accepts but that name no member; any
        // invalid value keeps Info.
        if (Enum.TryParse(logLevel, out LogLevelEnum levelEnum) && Enum.IsDefined(type, levelEnum))
          LogLevel = levelEnum;
      }

      // The loop never returns, so it occupies one thread-pool thread for the life of the process.
      Task.Factory.StartNew(() =>
      {
        Initialize();
      });
    }

    /// <summary>
    /// 将日志写入队列，等待后台异步处理程序（线程）进行日志处理。
    /// </summary>
    public static void WriteLine(string message, LogLevelEnum logEnum = LogLevelEnum.Info)
    {
      // The empty catch makes logging fail silently instead of throwing to the caller.
      try
      {
        // Compares the enum's numeric values, so levels ordered below the configured one are
        // dropped.
        if (logEnum < LogLevel)
          return;

        var threadId = Thread.CurrentThread.ManagedThreadId;
        var taskId = Task.CurrentId.HasValue ? Task.CurrentId.Value : -1;
        message = FormatLog(threadId, taskId, logEnum, message);
        _que.Enqueue(message);
        _mre.Set();
      }
      catch { }
    }

    public static void LogDebug(string message) => WriteLine(message, LogLevelEnum.Debug);

    public static void LogInfo(string message) => WriteLine(message, LogLevelEnum.Info);

    public static void LogWarn(string message) => WriteLine(message, LogLevelEnum.Warn);

    public static void LogError(string message) => WriteLine(message, LogLevelEnum.Error);

    public static void LogError(Exception ex) { LogError(ex?.ToString() ?? ""); }

    public static void LogFatal(string message) => WriteLine(message, LogLevelEnum.Fatal);

    /// <summary>
    /// 初始化后台异步处理程序（线程）
    /// </summary>
    private static void Initialize()
    {
      while (true)
      {
        _mre.WaitOne();//阻塞当前日志线程
        // Reset happens before the drain. A message enqueued during the drain either gets written
        // in this pass or sets the event again for another pass, so none is left waiting.
        _mre.Reset();//重置线程状态
        try
        {
          write();
        }
        catch { }
        Thread.Sleep(1);
      }
    }

    /// <summary>
    /// 日志写入
    /// </summary>
    private static void write()
    {
      string saveDir = GetPhysicalPath(logDir);
      if (!Directory.Exists(saveDir))
      {
        Directory.CreateDirectory(saveDir);
      }

      // The file name uses the date at drain time, not the time the message was queued. Messages
      // queued just before midnight can therefore land in the next day's file.
      string logPath = saveDir + DateTime.Now.ToString("yyyy-MM-dd") + ".log";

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
    /// 格式化目标文件所在物理路径
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    private static string GetPhysicalPath(string path)
    {
      string dir = AppDomain.CurrentDomain.BaseDirectory;
      if (!string.IsNullOrEmpty(path))
      {
        // For example, "~/Logs/" becomes "Logs". Its last segment has no dot, so a trailing
        // separator is added and the result is combined with the base directory.
        path = path.Replace("~", "").Replace("/", "\\").TrimStart('\\').TrimEnd('\\');
        int start = path.LastIndexOf('\\') + 1;
        int length = path.Length - start;
        dir = Path.Combine(dir, path.Substring(start, length).Contains(".") ? path : path + "\\");
      }

      return dir;
    }

    /// <summary>
    /// 格式化日志内容：时间+线程ID+任务ID+日志等级+日志内容
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public static string FormatLog(int threadId, int taskId, LogLevelEnum logEnum, string msg)
    {
      // For example, thread 12 outside any task gives "12 - Info hello", and the time prefix is
      // then added in front.
      msg = string.Format("{0} {1} {2} {3}"
        , threadId
        , taskId > -1 ? taskId + "" : "-"
        , logEnum
        , msg);

      return string.Format("{0:HH:mm:ss:fff} {1}", DateTime.Now, msg);
    }

    /// <summary>
    /// 按指定路径写入。
    /// </summary>
    /// <param name="logPath">logPath路径</param>
    private static void writeLog(string logPath)
    {
      using (var sw = new StreamWriter(logPath, true, Encoding.UTF8))
      {
        // Drains until the queue is empty, so entries added during the drain go out in the same
        // pass.
        while (_que.Any() && _que.TryDequeue(out string log))
        {
          sw.WriteLine(log);
        }
      }
    }
  }
}
