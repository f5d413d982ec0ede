using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    // The members the bill-identification form's files call and no file held, written from their callers.
    public partial class FrmBillIdentification
    {
        /// <summary>One upload thread per user: the pictures it sends, its thread and start time.</summary>
        private sealed class PictureUploadWorker
        {
            public List<DRARELOR_BILL_PicturedataEntity> uploadPictureList;
            private string userId;
            private Thread threadTask;
            private DateTime threadStartTime;
            /// <summary>What the progress refresh receives after each picture.</summary>
            public object Output { get { return userId; } }
            public void SetUserId(string value) { userId = value; }
            public Thread GetThreadTask() { return threadTask; }
            public void SetThreadTask(Thread value) { threadTask = value; }
            public void SetThreadStartTime(DateTime value) { threadStartTime = value; }
        }

        private delegate void PictureUploadCallback(object state);

        /// <summary>Runs before the form's database helper is made: the embedded-assembly loader.</summary>
        private static class RuntimeHost
        {
            public static class EnvironmentInitializer
            {
                public static void Initialize() { Bootstrap.EmbeddedAssemblyLoader.EnsureInstalled(); }
            }
        }

        internal static object GetNotBillPictures(object manager, object table) { return ((DRARELOR_BILL_PICTUREManager)manager).GetNotBillPictureData((DataTable)table); }
        internal static object RequestGetResponse(object url, int timeout, object userAgent, object cookies) { return HttpHelper.CreateGetHttpResponse((string)url, timeout, (string)userAgent, (CookieCollection)cookies); }
        internal static string FuzzyTelephoneValue(string telephone) { return CommonValidate.FuzzyTelephone(telephone); }
        internal static string FuzzyUserNameValue(string userName) { return CommonValidate.FuzzyUserName(userName); }
        internal static void DownloadBillTemplate(string templateName) { DownloadTemplateDocx.DownloadExcelTemplate(templateName); }

        // Grid wrappers of the check-column drawing and clicking.
        internal static GridColumn GetColumnByName(object columns, string name) { return ((GridColumnCollection)columns)[name]; }
        internal static HeaderObjectInfoArgs GetHeaderInfo(ColumnHeaderCustomDrawEventArgs e) { return e.Info; }
        internal static List<object> GetHeaderInnerElements(HeaderObjectInfoArgs info) { return info.InnerElements; }
        internal static ObjectPainter GetObjectPainter(ColumnHeaderCustomDrawEventArgs e) { return e.Painter; }
        internal static void DrawObjectInfo(ObjectPainter painter, ObjectInfoArgs info) { painter.DrawObject(info); }
        internal static object GetDrawGraphics(ColumnHeaderCustomDrawEventArgs e) { return e.Graphics; }
        internal static Rectangle GetDrawBounds(ColumnHeaderCustomDrawEventArgs e) { return e.Bounds; }
        internal static void SetDrawHandled(ColumnHeaderCustomDrawEventArgs e, bool value) { e.Handled = value; }
        internal static int GetDataRowCount(GridView view) { return view.DataRowCount; }
        internal static object GetCellValueAt(GridView view, int rowHandle, GridColumn column) { return view.GetRowCellValue(rowHandle, column); }
        internal static void SetCellValueAt(GridView view, int rowHandle, GridColumn column, object value) { view.SetRowCellValue(rowHandle, column, value); }
        internal static int GetClickCount(MouseEventArgs e) { return e.Clicks; }
        internal static MouseButtons GetMouseButton(MouseEventArgs e) { return e.Button; }
        internal static Control GetViewGridControl(GridView view) { return view.GridControl; }
        internal static Point ConvertToClientPoint(Control control, Point screenPoint) { return control.PointToClient(screenPoint); }
        internal static object CalcBandedHitInfo(GridView view, Point point) { return view.CalcHitInfo(point); }
        internal static bool IsHitInColumn(GridHitInfo hitInfo) { return hitInfo.InColumn; }
        internal static GridColumn GetHitColumn(GridHitInfo hitInfo) { return hitInfo.Column; }
        internal static bool IsHitInRow(GridHitInfo hitInfo) { return hitInfo.InRow; }
        internal static bool IsHitInRowCell(GridHitInfo hitInfo) { return hitInfo.InRowCell; }
        internal static bool ToBool(object value) { return Convert.ToBoolean(value); }
    }
}
