/*
 * Downloads one file over HTTP into a local path, block by block, and reports progress on
 * SystemInfoHelper.DownloadForm. Each read and the response wait up to 60 seconds, and any timeout
 * or exception ends with false. If the target file already exists it resumes from the file's
 * current length with a Range request. A static running total is shared by every instance: each
 * finished file adds its own _current to it, and the total progress bar shows that sum as a
 * percentage of _total. Download clears the target and then delegates to DownloadAppointFile, and
 * the finally block releases the request, stream and response on every path.
 */
using System;
using System.IO;
using System.Net;

namespace DRARELOR.Scan.Update
{
    /// <summary>
    /// 下载文件
    /// </summary>
    public class DownloadHelper
    {
        /// <summary>
        /// _total is the divisor for the overall percentage, and _current is what this file adds to
        /// the shared total once it completes, so both must use the same unit.
        /// </summary>
        public DownloadHelper(long total, long current)
        {
            _total = total;
            _current = current;
        }

        /// <summary>
        ///     下载
        /// </summary>
        /// <param name="downloadUrl"></param>
        /// <param name="savePath"></param>
        /// <param name="showProgressDialog"></param>
        public void Download(string downloadUrl, string savePath, bool showProgressDialog)
        {
            // Deleting first means a download started here always begins at byte zero, and the
            // resume branch in DownloadAppointFile is not taken.
            if (File.Exists(savePath))
                File.Delete(savePath);

            DownloadAppointFile(downloadUrl, savePath, showProgressDialog);
        }

        public bool DownloadAppointFile(string downloadPath, string savePath, bool showProgressDialog)
        {
            // This setting is process-wide, so it also affects every other HttpWebRequest the
            // application makes.
            ServicePointManager.DefaultConnectionLimit = 1000;
            GC.Collect();

            FileStream fs = null;
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            Stream sm = null;
            var cacheFilePath = $"{savePath}.cache";
            long totalLength = 0;
            //已经成功下载的文件长度
            long lDownloadedLength = 0;

            // The existing file's length is treated as the bytes already received, and writing
            // resumes at its end.
            if (File.Exists(savePath))
            {
                // 存在缓存文件就准备断点续传
                fs = File.OpenWrite(savePath);
                lDownloadedLength = fs.Length;

                totalLength += lDownloadedLength;
                //文件定位到最后
                fs.Seek(lDownloadedLength, SeekOrigin.Current);
            }
            else
            {
                // 不存在就从头开始下载
                fs = new FileStream(savePath, FileMode.Create);
                lDownloadedLength = 0;
                totalLength = 0;
            }

            try
            {
                //标记是否超时
                var isTimeOut = false;

                request = (HttpWebRequest) WebRequest.Create(downloadPath);
                request.Timeout = 120000;
                request.ReadWriteTimeout = 120000;
                request.Proxy = null;
                //准备从已经下载的长度开始续传
                if (lDownloadedLength > 0)
                {
                    // The Range header asks the server to start at the first missing byte, so the
                    // response carries only the remainder.
                    request.AddRange((int) lDownloadedLength);
                }

                //请求响应
                var serverResult = request.BeginGetResponse(null, null);

                //开启监听请求返回状态
                serverResult.AsyncWaitHandle.WaitOne(60 * 1000, false);

                //判断是否超时返回
                if (!serverResult.IsCompleted)
                {
                    isTimeOut = true;
                    return false;
                }

                response = (HttpWebResponse) request.EndGetResponse(serverResult);

                //获得请求的长度
                var fileSize = response.ContentLength;
                // For a resumed file, totalLength is the old length plus the remaining length.
                // Example: 400 bytes on disk and a ContentLength of 600 give 1000, and the
                // download completes only when the bytes counted reach 1000.
                totalLength += fileSize;

                sm = response.GetResponseStream();

                //计算已经下载的长度
                decimal totalDownloadedByte = lDownloadedLength;
                // Data moves in 1 KB blocks, and each block is flushed to disk before the next
                // read.
                var by = new byte[1024 * 1];

                //开启监听读写状态
                var readResult = sm.BeginRead(by, 0, by.Length, null, null);
                readResult.AsyncWaitHandle.WaitOne(60 * 1000, false);
                //判断是否超时返回
                if (!readResult.IsCompleted)
                {
                    isTimeOut = true;
                    return false;
                }

                var osize = sm.EndRead(readResult);

                // 分段读取数据
                while (osize > 0)
                {
                    //下载数据，计算出下载长度
                    totalDownloadedByte = osize + totalDownloadedByte;
                    fs.Write(by, 0, osize);
                    fs.Flush();
                    // The progress bar is updated through Invoke because this runs off the form's
                    // thread; Maximum and Value are the byte counts cast to int.
                    if (showProgressDialog)
                    {
                        SystemInfoHelper.DownloadForm.Invoke(new Action(() => {

                            SystemInfoHelper.DownloadForm.CurrentProgress.Maximum = (int)totalLength;
                            SystemInfoHelper.DownloadForm.CurrentProgress.Value = (int)totalDownloadedByte;
                        }));
                    }

                    //开启监听读写状态
                    readResult = sm.BeginRead(by, 0, by.Length, null, null);
                    // A read that does not finish within 60 seconds sets isTimeOut and leaves the
                    // loop, and the method then returns false.
                    readResult.AsyncWaitHandle.WaitOne(60 * 1000, false);
                    //判断是否超时返回
                    if (!readResult.IsCompleted)
                    {
                        isTimeOut = true;
                        break;
                    }
                    osize = sm.EndRead(readResult);
                }

                //如果超时返回失败
                if (isTimeOut)
                {
                    return false;
                }

                // Success needs the bytes counted to match totalLength exactly. A short read, or a
                // ContentLength that does not fit that sum, returns false and leaves the partial
                // file on disk.
                if (totalDownloadedByte == totalLength)
                {
                    _nDownloadedTotal += _current;
                    SystemInfoHelper.DownloadForm.Invoke(new Action(() => {
                    
                        // Example: _total 1000 and _current 250 give 25, then 50 after the second
                        // file. The value is capped at the bar's Maximum, and a _total of zero
                        // makes the division throw, which the catch turns into false.
                        SystemInfoHelper.DownloadForm.TotalProgress.Value = Math.Min((int)((_nDownloadedTotal * 100) / (_total)), SystemInfoHelper.DownloadForm.TotalProgress.Maximum);
                    }));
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

                    if (sm != null)
                    {
                        sm.Close();
                        sm.Dispose();
                        sm = null;
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Each resource is nulled after its release, so the success path and this block
                // never release the same object twice.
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

                if (sm != null)
                {
                    sm.Close();
                    sm.Dispose();
                    sm = null;
                }
            }
        }

        /// <summary>
        ///  文件总大小
        /// </summary>
        private readonly long _total;

        /// <summary>
        /// Static, so the running sum carries over across instances and across files for the life
        /// of the process.
        /// </summary>
        private static long _nDownloadedTotal;

        private readonly long _current;
    }
}
