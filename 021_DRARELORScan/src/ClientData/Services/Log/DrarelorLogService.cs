/*
 * Routes NewLife log writes to a rolling text file, to a remote log endpoint, to both or to
 * neither, by a storage mode that a background task refreshes hourly from remote dictionary
 * settings. Entries bound for the server are tagged with a caller class and method taken from the
 * stack. They are pushed onto a static blocking queue, and a long-running consumer task drains it
 * and posts each entry over HTTP with the current client token. Write is the entry point,
 * WriteToServer only enqueues and WriteLog only sends, so the logging caller does not wait on the
 * HTTP post.
 */
using NewLife;
using DRARELOR.Scan.Remoting;
using NewLife.Configuration;
using NewLife.Log;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using DRARELOR.Scan.Client;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.AppServices;
using DRARELOR.Scan.ClientData.Common;
using DRARELOR.Scan.ClientData.Common.Enums;
using DRARELOR.Scan.ClientData.Models;

namespace DRARELOR.Scan.ClientData.Services.Log
{
    /// <summary>
    /// 记录日志
    /// </summary>
    public class DrarelorLogService : TextFileLog
    {
        private readonly IServiceFactory serviceFactory;
        /// <summary>
        /// Static, so every instance shares one queue. The default constructor leaves it unbounded,
        /// so TryAdd does not reject entries for capacity, and the queue grows while uploads lag.
        /// </summary>
        private static BlockingCollection<LogInfo> logCol = new BlockingCollection<LogInfo>();
        public LogStorageEnum drarelorLogStorage { get; set; }
        /// <summary>
        /// Static upload threshold shared by all instances: WriteToServer drops any level less than
        /// or equal to it. With the Info fallback, only Warn and above are uploaded.
        /// </summary>
        private static LogLevel drarelorLogLevel;

        public DrarelorLogService(IServiceFactory factory)
        {
            serviceFactory = factory;

            // The refresh loop overwrites drarelorLogStorage on every pass. Without a remote
            // setting it falls back to the DoubleWrite that OnlineUploadLog asks for.
            RefreshConfig();
            InitLog();
            InitTask();
        }
        /// <summary>
        /// 初始化日志
        /// </summary>
        private void InitLog()
        {
            var path = XTrace.LogPath;
            // Without a configured XTrace path, web hosts log to a sibling folder and other hosts
            // to a relative Log folder.
            if (path.IsNullOrEmpty()) { path = Runtime.IsWeb ? "../Log" : "Log"; }
            if (DRARELOR.Scan.Client.Setting2.Current.OnlineUploadLog > 0)
            {
                drarelorLogStorage = LogStorageEnum.DoubleWrite;
            }
            LogPath = path;
            var set = NewLife.Setting.Current;
            // File naming, size cap and backup count come from the global NewLife settings, so
            // rotation follows that configuration.
            FileFormat = set.LogFileFormat;
            MaxBytes = set.LogFileMaxBytes;
            Backups = set.LogFileBackups;
        }

        private void InitTask()
        {
            // One consumer is started per constructed instance. Take blocks until an entry
            // arrives, and the loop has no exit.
            var th1 = Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    var log = logCol.Take();
                    WriteLog(log);
                }
            });
        }

        /// <summary>刷新</summary>
        private void RefreshConfig()
        {
            Task.Factory.StartNew(() =>
            {
                while (true)
                {
                    try
                    {
                        //本地日志兜底
                        drarelorLogStorage = DRARELOR.Scan.Client.Setting2.Current.OnlineUploadLog > 0 ? LogStorageEnum.DoubleWrite : LogStorageEnum.Disk;

                        // Reads the remote value on each pass without a cache. A missing or
                        // unparsable value keeps the local fallback set just above.
                        string remoteLogStorage = DictionaryInfoService.GetWithoutCache("LogStorage");
                        if (remoteLogStorage.IsNotNull() && Enum.TryParse(remoteLogStorage, out LogStorageEnum logStorage))
                        {
                            drarelorLogStorage = logStorage;
                        }
                        //日志级别兜底
                        drarelorLogLevel = LogLevel.Info;

                        string remoteLogLevel = DictionaryInfoService.GetWithoutCache("RemoteLogLevel");
                        if (remoteLogLevel.IsNotNull() && Enum.TryParse(remoteLogLevel, out LogLevel logLevel))
                        {
                            drarelorLogLevel = logLevel;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure resets to disk-only at Info level, even when OnlineUploadLog
                        // would have asked for DoubleWrite.
                        drarelorLogStorage = LogStorageEnum.Disk;
                        //日志级别兜底
                        drarelorLogLevel = LogLevel.Info;
                        XTrace.WriteException(ex);
                    }
                    // The catch takes every exception, so a failed read also waits one hour (1000 *
                    // 60 * 60 = 3,600,000 ms) before the next try.
                    Thread.Sleep(1000 * 60 * 60);
                }
            });
        }

        /// <summary>写日志</summary>
        /// <param name="level"></param>
        /// <param name="format"></param>
        /// <param name="args"></param>
        public override void Write(LogLevel level, string format, params object[] args)
        {
            // Unknown, and any value outside the listed members, write nothing at all, not even to
            // file.
            switch (drarelorLogStorage)
            {
                case LogStorageEnum.Unknown:
                    break;
                case LogStorageEnum.Disk:
                    base.Write(level, format, args);
                    break;
                case LogStorageEnum.DoubleWrite:
                    base.Write(level, format, args);
                    WriteToServer(level, format, args);
                    break;
                case LogStorageEnum.Server:
                    WriteToServer(level, format, args);
                    break;
                default:
                    break;
            }
        }

        private void WriteToServer(LogLevel level, string format, params object[] args)
        {
            // The level filter applies only to the upload path, so the file write in DoubleWrite
            // mode is not affected by the remote level.
            if (level <= drarelorLogLevel) { return; }
            try
            {
                LogInfo logInfo = null;
                // With no arguments the message is used as is, so braces in plain text are not
                // read as format placeholders. A format that does not match its arguments throws
                // and is caught below.
                if (args.Length != 0)
                {
                    logInfo = GetLogInfo(string.Format(format, args));
                }
                else
                {
                    logInfo = GetLogInfo(format);
                }

                logInfo.LogLevel = level;
                // TryAdd hands the entry to the consumer task and returns at once.
                logCol.TryAdd(logInfo);
            }
            catch (Exception ex)
            {
                XTrace.WriteException(ex);
            }

        }

        private void WriteLog(LogInfo log)
        {
            if (log.IsNull()) { return; }
            try
            {
                var httpClient = serviceFactory.GetClient();
                var service = httpClient.GetService();
                // Without a token or a service, the entry is dropped. It is already off the queue
                // and is not retried.
                if (httpClient.Token.IsNotNull() && service.IsNotNull())
                {
                    Dictionary<string, string> headers = new Dictionary<string, string>(){
                        {"ucssouser", "Bearer "+httpClient.Token}
                    };
                    var request = new LogInfoRequestModel()
                    {
                        errorInfo = log.ToString()
                    };
                    // The service address is joined directly to the relative path, with no
                    // separator inserted.
                    HttpWebRequestHelper.Post(string.Format("{0}SignupApi/Log.asmx/WriteLogToConsole", service.Address), headers, request);
                }
            }
            catch (Exception ex)
            {
                // The failure is written straight to file, so the exception is not queued for
                // upload again.
                base.Write(LogLevel.Error, "{0}", ex);
            }
        }



        private static LogInfo GetLogInfo(string message)
        {
            try
            {
                var trace = new StackTrace();
                // Frames count from this method: 0 is GetLogInfo, 1 is WriteToServer and 2 is
                // Write, so 3 is whatever called Write.
                var sf = trace.GetFrame(3);
                //因为每个线程执行日志的时候，都是统一调用WriteException等方法，不是接口调用，调用了NewLife的State的Write，所以层级有所不同，3可获取class, 2可获取方法
                if (sf == null)
                {
                    sf = trace.GetFrame(2);
                }
                if (sf == null)
                {
                    sf = trace.GetFrame(1);
                }
                if (sf == null)
                {
                    sf = trace.GetFrame(0);
                }
                var mi = sf.GetMethod();
                // A frame without method info still yields an entry carrying the message alone, as
                // does any exception during the lookup.
                if (mi == null) return new LogInfo { Message = message };

                return new LogInfo
                {
                    ClassFullName = mi.DeclaringType.FullName,
                    MethodName = mi.Name,
                    Message = message
                };
            }
            catch (Exception)
            {
                return new LogInfo { Message = message };
            }
        }
    }
}
