/*
 * Downloads a file over HTTP with retries and resume, and reports per-file and overall progress to
 * a shared download form. Download removes any old copy at the save path, then calls
 * DownloadAppointFile up to five times. Each attempt appends to whatever partial file an earlier
 * failed attempt left behind, by asking the server only for the remaining byte range. Responses
 * and reads use begin/end calls with 60-second waits, so a stalled server fails the attempt
 * instead of blocking it. When a file completes, a static running total shared by every instance
 * is raised by _current and the overall bar is updated.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using DRARELOR.AutoUpdate.Client.Helpers;
using DRARELOR.Update.Helpers;

namespace DRARELOR.AutoUpdate.Client
{
    /// <summary>
    /// 下载辅助类
    /// </summary>
    public class DownloadHelper
    {
        /// <summary>
        /// Denominator of the overall percentage computed when a file finishes.
        /// </summary>
        private readonly long _total = 0;
        /// <summary>
        /// Static, so it accumulates across every DownloadHelper instance in the process; nothing
        /// here resets it.
        /// </summary>
        private static long _nDownloadedTotal = 0;
        /// <summary>
        /// Amount one completed file adds to _nDownloadedTotal.
        /// </summary>
        private readonly long _current;

        public DownloadHelper(long total, long current)
        {
            _total = total;
            _current = current;
        }
 
        /// <summary>
        /// Returns Status 1 with an empty message on the first successful attempt. If the delete or
        /// an attempt throws, it returns Status -1 with the exception text. After five failed
        /// attempts the Response keeps whatever Status its constructor gave it.
        /// </summary>
        public Response Download(string downloadUrl, string savePath, bool showProgressDialog)
        {
            bool bRet = false;
            Response response = new Response();
            try
            {
                // Deleting only here, before the loop, makes the first attempt start from zero
                // while later attempts find the partial file and resume it.
                if (File.Exists(savePath))
                {
                    File.Delete(savePath);
                }
                for (int nIndex = 1; nIndex <= 5; ++nIndex)
                {
                    bRet = DownloadAppointFile(downloadUrl, savePath, showProgressDialog);
                    if (bRet)
                    {
                        response.Status = 1;
                        response.Message = string.Empty;
                        break;
                    }
                    else
                    {
                        // The logged number is nIndex + 1, the attempt about to follow; after the
                        // fifth failure the loop ends anyway.
                        LogHelper.WriteMessage(string.Format("下载指定文件失败, {0}重试", nIndex + 1), "Log.txt");
                        // Only after the third failure is there a 2-second pause; the other
                        // retries follow at once.
                        if (3 == nIndex)
                        {
                            LogHelper.WriteMessage("连续下载失败超过3次, 重拨网络...", "Log.txt");
                            Thread.Sleep(2000);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                response.Status = -1;
                response.Message = err.Message;
            }
            return response; 
        }

        public bool DownloadAppointFile(string downloadPath, string savePath, bool showProgressDialog)
        {
            ServicePointManager.DefaultConnectionLimit = 1000;//请求最大连接数大于2即可
            GC.Collect();//回收所有过期资源

            FileStream fs = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream responseStream = null;
            string fileTempName = string.Format("{0}.cache", savePath);
            long totalLength = 0; //文件实际长度 = Content-length + 已下载缓存文件大小(如果存在)
            long offset = 0;
            // An existing file here is a partial download from an earlier attempt, and its length
            // becomes the resume offset; e.g. 4000 bytes on disk gives offset 4000.
            if (File.Exists(savePath))
            {
                fs = File.OpenWrite(savePath);
                offset = fs.Length;
                totalLength += offset;
                // The position is 0 right after opening, so seeking offset bytes from Current
                // lands at the end and new data is appended.
                fs.Seek(offset, SeekOrigin.Current);
            }
            else
            {
                fs = new FileStream(savePath, System.IO.FileMode.Create);
                offset = 0;
                totalLength = 0;
            }
            try
            {
                bool error = false;
                request = (HttpWebRequest)HttpWebRequest.Create(downloadPath);
                request.Timeout = 120 * 1000;//如果网络比较慢可自行/适当延长请求最大等待时间
                request.ReadWriteTimeout = 120 * 1000;
                // Asks for bytes from offset onward, so the body covers only the missing part.
                if (offset > 0)
                    request.AddRange((int)offset);

                //BeginGetResponse + BeginRead组合 => 异步+超时处理(防止远程服务器不返回导致迟迟不能断线重试)
                IAsyncResult responseAsyncResult = request.BeginGetResponse(null, null);
                // On timeout the request is still pending; the finally block aborts it.
                responseAsyncResult.AsyncWaitHandle.WaitOne(60 * 1000, false);
                if (!responseAsyncResult.IsCompleted)
                {
                    LogHelper.WriteMessage("获取响应流超时...","Log.txt");
                    error = true;
                    return false;
                }
                response = (HttpWebResponse)request.EndGetResponse(responseAsyncResult);
                // For a resumed request ContentLength is the remaining size, so the full size is
                // offset plus it; e.g. 4000 + 6000 = 10000.
                long contentLength = response.ContentLength;
                totalLength += contentLength;
                responseStream = response.GetResponseStream();

                // Starting at offset makes this count the whole file, including bytes saved by
                // earlier attempts.
                decimal totalDownloadedByte = offset;
                byte[] nbytes = new byte[1024];//一次读取1024字节流
                // The first read is issued before the loop with the same 60-second guard. Later
                // reads are issued at the loop's end, and a read returning 0 ends the stream.
                IAsyncResult readAsyncResult = responseStream.BeginRead(nbytes, 0, nbytes.Length, null, null);
                readAsyncResult.AsyncWaitHandle.WaitOne(60 * 1000, false);
                if (!readAsyncResult.IsCompleted)
                {
                    LogHelper.WriteMessage("读取响应流超时...", "Log.txt");
                    error = true;
                    return false;
                }
                int nReadSize = responseStream.EndRead(readAsyncResult);
                while (nReadSize > 0)//读取到数据
                {
                    totalDownloadedByte = nReadSize + totalDownloadedByte;
                    fs.Write(nbytes, 0, nReadSize);     //写入流到文件
                    fs.Flush();     //清空流缓存

                    if (showProgressDialog)
                    {
                        // Invoke runs the update on the form's UI thread and blocks this thread
                        // until it finishes; both values are cast to int.
                        SystemInfoHelper.DownloadForm.Invoke(new Action(() =>
                        {
                            SystemInfoHelper.DownloadForm.CurrentProgress.Maximum = (int)totalLength;
                            SystemInfoHelper.DownloadForm.CurrentProgress.Value = (int)totalDownloadedByte;
                        }));
                    }

                    readAsyncResult = responseStream.BeginRead(nbytes, 0, nbytes.Length, null, null);
                    readAsyncResult.AsyncWaitHandle.WaitOne(60 * 1000, false);
                    if (!readAsyncResult.IsCompleted)
                    {
                        LogHelper.WriteMessage("读取响应流超时...", "Log.txt");
                        error = true;
                        // break rather than return, so error is checked once after the loop.
                        break;
                    }
                    nReadSize = responseStream.EndRead(readAsyncResult);
                }
                if (error) return false;
                // Equality with offset + ContentLength is the only success test; a shorter stream
                // leaves the partial file for the next attempt to resume.
                if(totalDownloadedByte == totalLength)//文件下载完成
                {
                    // This runs even when showProgressDialog is false, so
                    // SystemInfoHelper.DownloadForm must exist. Example: _total 500 and _current
                    // 100 give 20, then 40 after a second file; Math.Min keeps the value within
                    // the bar's Maximum. A _total of 0 throws on the division, which the catch
                    // treats as a failed attempt.
                    _nDownloadedTotal += _current;
                    SystemInfoHelper.DownloadForm.Invoke(new Action(() =>
                                 {
                                     SystemInfoHelper.DownloadForm.TotalProgress.Value = Math.Min((int)(_nDownloadedTotal * 100 / _total), SystemInfoHelper.DownloadForm.TotalProgress.Maximum);
                                 }));
                    
                    // Resources are closed and nulled here, so finally only has to abort the
                    // request.
                    if (fs != null)
                    {
                        fs.Close();
                        fs.Dispose();
                        fs = null;
                    }
                    if (response != null)//下载结束关闭响应流
                    {
                        response.Close();
                        response = null;
                    }
                    if (responseStream != null)
                    {
                        responseStream.Close();
                        responseStream.Dispose();
                        responseStream = null;
                    }
                    return true;
                }
                else
                {
                    LogHelper.WriteMessage("返回文件流大小不一致...", "Log.txt");
                    return false;
                }

            }
            catch (Exception ex)
            {
                // Every exception is logged and turned into a failed attempt, so Download's retry
                // loop continues instead of reaching its own catch.
                LogHelper.WriteException(ex);
                return false;
            }
            finally
            {
                // Runs on every exit path, including the timeout returns. Closing fs here releases
                // the partial file, so the next attempt can reopen and extend it.
                if (request != null)
                {
                    request.Abort();
                    request = null;
                }
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                    fs = null;
                }
                if (response != null)
                {
                    response.Close();
                    response = null;
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                    responseStream.Dispose();
                    responseStream = null;
                }
            }
        }
    }
}
