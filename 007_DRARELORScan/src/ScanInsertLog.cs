/*
 * Collects scan records in a process-wide queue, and one polling loop writes them to a daily text
 * file under ScanLog in the working directory. InsertLog enqueues from any thread. WriteLog never
 * returns, so it needs its own thread; it removes one record per pass and hands it to CreateLog.
 * CreateLog makes sure the directory and the day's file exist, bumps the count in the header line,
 * appends the record block, then deletes .xml files older than seven days. Each step catches and
 * logs its own exceptions, so one failing step does not stop the ones after it.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace DRARELOR.Scan
{
   public sealed class ScanInsertLog
    {
        /// <summary>
        /// Created eagerly at type initialisation, which the runtime runs once, so every caller of
        /// Instance shares this object and its queue.
        /// </summary>
        public static readonly ScanInsertLog instance = new ScanInsertLog();
        /// <summary>
        /// 列队集合
        /// </summary>
       public ConcurrentQueue<BillCodeLog> logQueue = new System.Collections.Concurrent.ConcurrentQueue<BillCodeLog>();

       /// <summary>
       /// 日志目录
       /// </summary>
        static string RpptPath;
        #region 实现单例
        /// <summary>
        /// 静态构造函数
        /// </summary>
        static ScanInsertLog()
        {
            // The working directory is read once, on first use of the type; later changes to it do
            // not move the log folder.
            RpptPath = Directory.GetCurrentDirectory() + "\\ScanLog\\";
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        ScanInsertLog() {
        }

        public static ScanInsertLog Instance
        {
            get
            {
                return instance;
            }
        }
        #endregion

        #region 添加队列
        /// <summary>
        /// 添加队列
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="weight"></param>
        /// <param name="scanType"></param>
        public void InsertLog(string billCode, string weight, string scanType)
        {
            // Null values are stored as given and written as empty text later.
            BillCodeLog billCodeLog = new BillCodeLog()
            {
                BillCode = billCode,
                Weight = weight,
                ScanType = scanType
            };
            logQueue.Enqueue(billCodeLog);
        }
        #endregion

        #region 写日志
        /// <summary>
        /// 写日志
        /// </summary>
        public void WriteLog()
        {
            // Each pass handles at most one record and then sleeps 50 ms, so the file receives at
            // most about 20 records per second, and a burst waits in the queue.
            while (true)
            {
                if (logQueue.Count > 0)
                {
                    BillCodeLog billCodeLog;
                    // TryDequeue returns false if the queue emptied after the Count check, so that
                    // pass writes nothing.
                    if (logQueue.TryDequeue(out billCodeLog))
                    {
                        if (billCodeLog != null)
                            CreateLog(billCodeLog.BillCode, billCodeLog.Weight, billCodeLog.ScanType);
                    }
                }
                System.Threading.Thread.Sleep(50);
            }
        }
        #endregion

        #region 创建日志
        /// <summary>
        /// 创建日志
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="weight"></param>
        /// <param name="equiment"></param>
        private void CreateLog(string billCode, string weight, string equiment)
        {
            try
            {
                if (!Directory.Exists(RpptPath))
                {
                    Directory.CreateDirectory(RpptPath);
                }
            }
            catch (Exception exp)
            {
                DotNet.Utilities.LogUtil.WriteException(exp);
            }

            // One file per local calendar day, named ScanLog(yyyy-MM-dd).xml; its content is plain
            // text lines, not XML.
            string filePath = RpptPath + "ScanLog(" + DateTime.Now.Date.ToString("yyyy-MM-dd") + ").xml";
            FileInfo f = new FileInfo(filePath);
            try
            {
                if (!f.Exists)
                {
                    FileStream fs = File.Create(filePath);
                    fs.Close();
                }
            }
            catch (Exception exp)
            {
                DotNet.Utilities.LogUtil.WriteException(exp);
            }


            // Stays true only for a zero-length file; the header line is then written together
            // with the first record below.
            bool createLine = false;
            //记录总行

            try
            {
                int line = 1;
                StreamReader sr = new StreamReader(filePath);
                if (sr.BaseStream.Length <= 0)
                {
                    createLine = true;
                    sr.Close();
                }
                else
                {
                    // The count is the text after the first ':' on line one. For example,
                    // "扫描记录共计:4" parses to 4, so line becomes 5 and the header is rewritten with
                    // 5. A line without ':' throws here, is logged, and the record is still
                    // appended.
                    string[] lineStr = sr.ReadLine().Split(Convert.ToChar(":"));
                    line += Convert.ToInt32(lineStr[1]);
                    sr.Close();
                    // OpenOrCreate does not truncate, and the Seek to 0 makes the new header
                    // overwrite the old bytes in place.
                    using (FileStream fileUpdCount = new FileStream(filePath, FileMode.OpenOrCreate))
                    {
                        string log = "扫描记录共计:" + line + "\r\n";
                        Byte[] bytsUpdCount = Encoding.UTF8.GetBytes(log);
                        fileUpdCount.Seek(0, SeekOrigin.Begin);
                        fileUpdCount.Write(bytsUpdCount, 0, bytsUpdCount.Length);
                        fileUpdCount.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                DotNet.Utilities.LogUtil.WriteException(exp);
            }

            try
            {
                // Append mode places each record block after all existing content; the header
                // update above has already been closed.
                using (FileStream writefs = new FileStream(filePath, FileMode.Append))
                {
                    DotNet.Utilities.BaseUserInfo userInfo = DotNet.Utilities.BaseSystemInfo.UserInfo;
                    StreamWriter writeSw = new StreamWriter(writefs);
                    //在文件中加入扫描记录头部
                    if (createLine)
                    {
                        // WriteLine after the embedded CRLF leaves a blank line under the first
                        // header.
                        writeSw.WriteLine("扫描记录共计:1\r\n");
                    }
                    writeSw.Write("--------------------操作类型: " + equiment + "--------------------\r\n");
                    writeSw.Write("操作时间:  " + DateTime.Now + "\r\n");
                    writeSw.Write("运单编号:  " + billCode + "\r\n");
                    writeSw.Write("物品重量:  " + weight + "\r\n");
                    // The nickname comes from BaseSystemInfo.UserInfo when the record is written,
                    // not when it was queued.
                    writeSw.Write("用户名:  " + userInfo.NickName + "\r\n");
                    writeSw.Flush();
                    writeSw.Close();
                }
            }
            catch (Exception exp)
            {
                DotNet.Utilities.LogUtil.WriteException(exp);
            }

            // Cleanup runs after every record, so old files are pruned while the loop keeps
            // running.
            DeleteFiles();
        }

        private void DeleteFiles()
        {
            try
            {
                DirectoryInfo theFolder = new DirectoryInfo(RpptPath);

                //过滤出7天前的文件
                foreach (FileInfo file in theFolder.GetFiles("*.xml"))
                {
                    // Age is judged by file creation time, not by the date in the name. For
                    // example, a file created eight days ago is deleted, while one created six
                    // days ago stays.
                    if (file.CreationTime < DateTime.Now.AddDays(-7))
                    {
                        File.Delete(RpptPath + file.Name);
                    }
                }
            }
            catch (Exception exp)
            {
                DotNet.Utilities.LogUtil.WriteException(exp);
            }
        }
        #endregion
    }
}
