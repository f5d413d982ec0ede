using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using BillPictureUpload;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    // The members the bill-picture form's files call and no file held, written from their callers
    // (the one-line wrappers follow the other rendering, FrmBillPicture.Wrappers.Alternate.cs).
    public partial class FrmBillPicture
    {
        private ToolStripSeparator menuSeparator;

        private delegate void RefreshCallback(object para);

        private partial class FlagHolder
        {
            private bool isActive;
            private int level;
        }

        /// <summary>The settings of one upload batch: upload mode, scaling and moving of the pictures.</summary>
        private partial class IBillItemSource
        {
            private bool coverByCode;
            private bool updatePicture;
            private int timeRange;
            public void SetCoverByCode(bool value) { coverByCode = value; }
            public void SetUpdatePicture(bool value) { updatePicture = value; }
            public void SetTimeRange(int value) { timeRange = value; }
            public bool GetCoverByCode() { return coverByCode; }
            public bool GetUpdatePicture() { return updatePicture; }
            public int GetTimeRange() { return timeRange; }
        }

        private sealed partial class UploadItemContext
        {
            /// <summary>Run on the UI thread after a picture uploaded: its record is deleted with the batch.</summary>
            internal void Execute() { AddAllowCode(); }
        }

        /// <summary>Upload mode of the batch (PictureUrlType).</summary>
        internal static int GetItemCount(object source) { return ((IBillItemSource)source).GetTimeRange(); }
        /// <summary>Whether the pictures are scaled down before upload.</summary>
        internal static bool HasNextItem(object source) { return ((IBillItemSource)source).GetCoverByCode(); }
        /// <summary>Whether a picture is moved away once uploaded.</summary>
        internal static bool AdvanceItem(object source) { return ((IBillItemSource)source).GetUpdatePicture(); }
        internal static object GetItemValue(object source) { return source; }
        internal static object GetSourceItem(object source) { return ((IBillItemSource)source).GetWorkerThread(); }

        internal static object SaveBillPicture(object service, object url, object picture, int uploadMode, bool thumbnail, bool movePicture)
        {
            return ((BillPictureUploader)service).UploadBillPictures((string)url, (DRARELOR_BILL_PICTUREEntity)picture, uploadMode, thumbnail, movePicture);
        }

        internal static void DeleteBillPictures3(object manager, object billCodes) { ((DRARELOR_BILL_PICTUREManager)manager).DeleteBillPictures((string[])billCodes); }
        internal static void QuickSendMail(object content, object title) { MailHelper.QuickSendMail((string)content, (string)title); }
        internal static object GetCurrentUserSession() { return SessionServices.DatabaseUpgrader.RunUpgrade(); }
        internal static object GetPictureProjectManagerUserId() { return DrarelorContactUtil.BillPictureProjectManagerUserId; }
        internal static object GetParameter2(object manager, object categoryCode, object parameterId, object parameterCode, object parameterName)
        {
            return ((DotNet.Business.BaseParameterManager)manager).GetParameter((string)categoryCode, (string)parameterId, (string)parameterCode, (string)parameterName);
        }
        internal static bool IsSplashFormVisible(object manager) { return ((DevExpress.XtraSplashScreen.SplashScreenManager)manager).IsSplashFormVisible; }
        internal static object ConcatStrings(object a, object b) { return (string)a + (string)b; }
        internal static object Substring2(object text, int startIndex, int length) { return ((string)text).Substring(startIndex, length); }
        internal static object BeginTransaction2(object dbHelper) { return ((BaseDbHelper)dbHelper).BeginTransaction(); }

        private DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return XtraMessageBox.Show(text, caption, buttons, icon); }
    }
}
