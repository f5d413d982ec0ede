/*
 * Downloads a URL to a file while reporting progress as a whole percentage. DownloadFile first
 * gets the file size from HEAD requests through getFileSizeWithRetry, which tries up to four times
 * with growing timeouts. It then streams the body in 1 MB chunks and waits at most 15 seconds for
 * each read. Every HttpClient comes from createClient, and each caller disposes the client it
 * created.
 */
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace DRARELOR.Scan.ClientData.Common
{
    public static class DownLoadTools
    {
        private const int TIMEOUTMS = 30 * 60 * 1000;//30分钟

        private const int NETSTREAMREADTIMEOUTMS = 15 * 1000;//15秒

        /// <summary>
        /// 下载
        /// </summary>
        /// <param name="url"></param>
        /// <param name="filePath"></param>
        public static void DownloadFile(string url, string filePath, Action<int> act)
        {
            // The size is fetched first because progress is bytes read divided by it; it is -1
            // when the server sends no Content-Length.
            long fileSize = getFileSizeWithRetry(url);
            int index = 0;
            int p = 0;
            int alreadyReadSize = 0;
            byte[] bufArr = new byte[1 * 1024 * 1024];//1M
            var httpClient = createClient(url,TIMEOUTMS);

            var streamTask = Task.Run(() => httpClient.GetStreamAsync(url));

            Stream stream = null;
            try
            {
                stream = streamTask.Result;
                // FileMode.Create truncates any existing file at filePath, and FileShare.None
                // keeps other handles out while writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None, bufArr.Length, true))
                {
                    while (true)
                    {
                        // Each read runs in a task that is waited on for at most 15 seconds, so a
                        // stalled read throws instead of blocking forever; whatever was written so
                        // far stays at filePath.
                        var readTask = Task.Run(() => stream.ReadAsync(bufArr, 0, bufArr.Length));
                        var isComplete = readTask.Wait(NETSTREAMREADTIMEOUTMS);
                        if(isComplete == false)
                            throw new Exception("网络超时");
                        var readNoZeroSize = readTask.Result;
                        alreadyReadSize = alreadyReadSize + readNoZeroSize;
                        // Example: with fileSize 10,000,000, the first 1,048,576-byte read gives
                        // 10.48, truncated to 10, so act(10) is called once and p becomes 10; a
                        // later 10 does not call it again.
                        index = (int)((alreadyReadSize * 1.0 / fileSize) * 100);
                        if (index > p)
                        {
                            act(index);
                            p = index;
                        }
                        // Progress is reported before the chunk is written; a zero-byte read marks
                        // the end of the stream and leaves the loop without writing.
                        if (readNoZeroSize < 1)
                        {
                            break;
                        }
                        fs.Write(bufArr, 0, readNoZeroSize);
                    }
                }
            }    
            finally
            {
                stream?.Dispose();
                httpClient.Dispose();
            }
        }

        

        private static long getFileSizeWithRetry(string url)
        {
            // Maps attempt number to timeout in milliseconds (3, 6, 10 and 15 seconds); the
            // highest key sets the number of attempts.
            Dictionary<int, int> retryTimesTimeout = new Dictionary<int, int>
            {
                {1,3000},//第一次尝试请求获取文件大小设置3秒 3
                {2,6000},//第二次尝试请求获取文件大小设置6秒 4
                {3,10000},//第三次尝试请求获取文件大小设置10秒 5
                {4,NETSTREAMREADTIMEOUTMS}//第四次尝试请求获取文件大小设置15秒 6
            };
            int maxTimes = retryTimesTimeout.Max(p => p.Key);
            Exception lastEx = null;
            for (int i = 1; i <= maxTimes;i++)
            {
                int timeout = retryTimesTimeout[i];
                HttpClient tmpClient = null;
                try
                {
                    tmpClient = createClient(url, timeout);
                    var task = getFileSize(url, tmpClient);
                    // The same timeout bounds both the client and this wait; if the wait runs out,
                    // no exception is recorded and the loop moves on to the next, longer attempt.
                    var isComplete = task.Wait(timeout);
                    if (isComplete)
                    {
                        return task.Result;
                    }
                }
                catch(Exception ex)
                {
                    XLogHelper.LogInfo($"{ex}");
                    lastEx = ex;
                    XLogHelper.LogInfo($"getFileSizeWithRetry:{i}");
                }
                finally
                {
                    tmpClient?.Dispose();
                }
            }
            // After all attempts fail, the last exception is rethrown; if every attempt only timed
            // out, -1 is returned.
            if (lastEx != null)
                throw lastEx;
            return -1;
        }
       
        /// <summary>
        /// Sends a HEAD request on a worker task and returns Content-Length, or -1 when the
        /// response has no content or no such header; the response and the request are disposed
        /// either way.
        /// </summary>
        private static Task<long> getFileSize(string url,HttpClient client)
        {
            var task1 = Task.Run(() =>
            {
                var reqMsg = new HttpRequestMessage(HttpMethod.Head, url);
                HttpResponseMessage resp = null;
                try
                {
                    var respTask = Task.Run(() => client.SendAsync(reqMsg));
                    resp = respTask.Result;
                    if (resp.Content == null)
                        return -1;
                    var contentLength = resp.Content.Headers.ContentLength;
                    if (contentLength == null)
                        return -1;
                    return contentLength.Value;
                }
                finally
                {
                    resp?.Dispose();
                    reqMsg?.Dispose();
                }
            });
            return task1;
        }

        /// <summary>
        /// Builds a NewLife tracing HttpClient whose base address is the URL itself and whose
        /// timeout is the given number of milliseconds.
        /// </summary>
        private static HttpClient createClient(string url, int timeoutMs)
        {
            var httpClient = TracerExtension.CreateHttpClient(DefaultTracer.Instance, null);
            httpClient.BaseAddress = new Uri(url);
            httpClient.Timeout = TimeSpan.FromMilliseconds(timeoutMs);
            return httpClient;
        }
    }
}
