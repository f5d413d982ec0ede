/*
 * Holds the state of one background picture-upload run and records the bill codes of removed
 * pictures. PictureCounter only stores that state, and nothing shown here reads or sets it.
 * DeleteFiles walks the given pictures, adds each bill code to the shared allowCode collection and
 * writes a log line for each one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using DRARELOR.WayBill.Model;
using UploadFileSDK;
using System.Data.SqlClient;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Utilities;
using DRARELOR.BillPrint;

namespace DRARELOR.WayBill
{
    public partial class FrmImageUpload : BaseForm
    {

        /// <summary>
        /// Plain state holder for one upload run, so each property passes its value straight
        /// through to its field with no checks.
        /// </summary>
        private partial class PictureCounter
        {
            private Thread workerThread;
            private String name;
            private DateTime startTime;
            private bool isRunning;
            private bool isCancelled;
            private int progress;
            /// <summary>
            /// Pictures is a public field rather than a property, so callers can replace the whole
            /// list as well as change its items.
            /// </summary>
            public List<DRARELOR_BILL_PICTUREEntity> Pictures;

            public System.Threading.Thread WorkerThread
            {
                get
                {
                    return workerThread ;
                }

                set
                {
                    workerThread = value;
                }
            }

            public string Name
            {
                get
                {
                    return name;
                }

                set
                {
                    name = value;
                }
            }

            public DateTime StartTime
            {
                get
                {
                    return startTime;
                }

                set
                {
                    startTime = value;
                }
            }

            public bool IsRunning
            {
                get
                {
                    return isRunning;
                }

                set
                {
                    isRunning = value;
                }
            }

            public bool IsCancelled
            {
                get
                {
                    return isCancelled;
                }

                set
                {
                    isCancelled = value;
                }
            }

            public int Progress
            {
                get
                {
                    return progress;
                }

                set
                {
                    progress = value;
                }
            }
        }
            /// <summary>
        /// 删除文件 -添加缓存
        /// </summary>
        /// <param name="uploadPictures"></param>
        private void DeleteFiles(List<DRARELOR_BILL_PICTUREEntity> uploadPictures)
        {
            // The try sits inside the loop, so an error on one picture is logged and the remaining
            // pictures are still processed.
            foreach (var uploadPicture in uploadPictures)
            {
                try
                {
                    //缓存删除的单号
                    allowCode.Add(uploadPicture.BILL_CODE.ToString());
                    // The logged count is allowCode's total size, so it includes codes from
                    // earlier calls: with two codes already stored and one picture passed, it logs
                    // 3.
                    logHelper.WriteLog("删除成功:" + uploadPicture.BILL_CODE + "删除成功数量：" + allowCode.Count);
                }
                catch (Exception ex)
                {
                    // Only the exception message is written, so the log line does not show which
                    // bill code failed.
                    logHelper.WriteLog(ex.Message);
                }
            }
        }
    }
}
