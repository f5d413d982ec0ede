/*
 * Keeps the form's state for one background picture-upload job in a private nested holder class.
 * The holder stores a note number, start time, progress, running and cancelled flags, the picture
 * list and a thread reference, and applies no logic of its own.
 */
using System;
using System.Collections.Generic;

using System.Web.Script.Serialization;

using System.Threading;
using System.Windows.Forms;


using System.Drawing.Imaging;

using DevExpress.XtraReports;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using DevExpress.XtraPrinting;

using DevExpress.XtraReports.UI;

using DevExpress.Snap;
using DevExpress.Snap.Extensions;
using DevExpress.Snap.Core.API;
using DevExpress.Snap.Core.Native.Data;

using DevExpress.XtraReports.Wizard;

using DevExpress.XtraReports.Serialization;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DotNet.Model;

using DotNet.Utilities;

using DotNet.Business;

using DRARELOR.WayBill.Model;


namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单图层修改【直接处理文件图片】
    /// </summary>
    public partial class FrmImageModify : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// Each property reads or writes its backing field directly with no checks, so callers must
        /// keep the values consistent.
        /// </summary>
        private class PictureUploadWorker
        {
            /// <summary>
            /// Null until assigned; the holder never starts, joins or aborts this thread.
            /// </summary>
            private Thread workerThread;
            private string billNo;
            /// <summary>
            /// Holds default(DateTime) until a caller sets it.
            /// </summary>
            private DateTime startTime;
            /// <summary>
            /// Both flags start false and are independent, so a job can be marked cancelled while
            /// still marked running.
            /// </summary>
            private bool isRunning;
            private bool isCancelled;
            /// <summary>
            /// Starts at 0, and any int is accepted because no range is enforced.
            /// </summary>
            private int progress;
            /// <summary>
            /// Public field rather than property, null until assigned.
            /// </summary>
            public List<DRARELOR_BILL_PICTUREEntity> Pictures;

            public Thread Thread
            {
                get { return workerThread; }
                set { workerThread = value; }
            }

            public string BillNo
            {
                get { return billNo; }
                set { billNo = value; }
            }

            public DateTime StartTime
            {
                get { return startTime; }
                set { startTime = value; }
            }

            public bool IsRunning
            {
                get { return isRunning; }
                set { isRunning = value; }
            }

            public bool IsCancelled
            {
                get { return isCancelled; }
                set { isCancelled = value; }
            }

            public int Progress
            {
                get { return progress; }
                set { progress = value; }
            }
        }
    }
}
