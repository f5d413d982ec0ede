using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;

namespace DRARELOR.WayBill
{
    // The rest of what the big-goods form's files call: small closures, the grid-check helpers
    // shared with the other forms (DevControlHelper), and the site-balance lookups.
    public partial class FrmBigGoods
    {
        /// <summary>Helper factory the form's files name for "a DbHelper of this type on this connection".</summary>
        internal static class CurrentDbHelper
        {
            public static IDbHelper Create(CurrentDbType dbType, string connectionString) { return DbHelperFactory.GetHelper(dbType, connectionString); }
        }

        /// <summary>Connection names the form's files read.</summary>
        internal static class clsInfo
        {
            public static string CONN_STRING_WAYBILL { get { return DrarelorDataBaseUtil.DrarelorBillSqliteConnection; } }
        }

        /// <summary>Fills an entity from a data row.</summary>
        internal static class CommonOP
        {
            public static void Compat(BaseEntity entity, DataRow row) { entity.GetFrom(row); }
        }

        internal static class CommonUtil
        {
            public static decimal ToDecimal(object value) { return ParseDecimalText(value); }
        }

        /// <summary>The upload of the big-goods records, under the name FrmBigGoods.UploadClick calls it.</summary>
        internal static class BigGoodsListCopier
        {
            /// <summary>Uploads the records (BigGoodsUploader, PDA optype A002) and returns those the server took.</summary>
            public static List<DrarelorBigGoodsEntity> Copy(List<DrarelorBigGoodsEntity> source) { return BigGoodsUpload.BigGoodsUploader.PushBigGoodsReportList(source); }
        }

        internal static class DelegateCache
        {
            internal static class BillCodeSelectors
            {
                public static string SelectSubCode(DRARELOR_BILL_SUBEntity sub) { return sub.SUB_CODE; }
            }
        }

        /// <summary>Captures the editor that raised Changing, so its popup can be shown once the new value is in.</summary>
        private class SenderClosure
        {
            public object sender;
            public void ShowPopup()
            {
                var edit = sender as DevExpress.XtraEditors.PopupBaseEdit;
                if (edit != null && !edit.IsDisposed) edit.ShowPopup();
            }
        }

        internal static IDbHelper GetDbHelper(CurrentDbType dbType, object connectionString) { return DbHelperFactory.GetHelper(dbType, (string)connectionString); }

        internal static object LoadDataTable(object manager, int topLimit, string order) { return ((BaseManager)manager).GetDataTable(topLimit, order); }
        internal static int UpdateBigGoods(object manager, object entity) { return ((DrarelorBigGoodsManager)manager).Update((DrarelorBigGoodsEntity)entity); }
        internal static object GetOrganizeObject(object manager, object id) { return ((dynamic)manager).GetObject((string)id); }
        internal static bool ExistsServerBigGoods(string billCode) { return CommonValidate.ExistServerBigGoods(billCode); }
        internal static bool IsElecBillCode(object billCode) { return BillHelper.IsElecBill((string)billCode); }
        internal static decimal CalculateBigGoodsPrice(decimal weight, string dispProvinceId) { return PriceHelper.CalcBigGoodsPrice(weight, dispProvinceId); }

        internal static int GetFocusedRowIndex(object view) { return ((DevExpress.XtraGrid.Views.Grid.GridView)view).FocusedRowHandle; }
        internal static void MoveGridToLast(object view) { ((DevExpress.XtraGrid.Views.Grid.GridView)view).MoveLast(); }
        internal static void MoveGridRowBy(object view, int rowHandle) { ((DevExpress.XtraGrid.Views.Grid.GridView)view).FocusedRowHandle = rowHandle; }

        private string[] SplitMobileNumber(object text, bool firstOption, bool secondOption)
        {
            return ((string)text ?? string.Empty).Split(new[] { "\r\n", "\n", ",", "，", ";", " " }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }

        private void DrawHeaderCheckBox(DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventArgs e, bool chk) { DevControlHelper.DrawCheckBox(e, chk); }
        private bool ToggleGridCheckBox(DevExpress.XtraGrid.Views.Grid.GridView view, string fieldName, bool current) { return DevControlHelper.ClickGridCheckBox(view, fieldName, current); }
        private void OnBandedViewClick(object sender, EventArgs e) { OnCheckHeaderClick(sender, e); }
        private void DrawSubRowNumber(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e) { DrawRowNumber(sender, e); }

        // Site settlement account of the big-goods service (balance, arrears, opened). The
        // account lives on the company's settlement server; the stand-in server answers
        // BigGoods/SiteBalance from its data folder and no answer means "not opened".
        internal static object GetSiteResidualAmount()
        {
            try
            {
                string url = DrarelorInterfaceUrlUtil.BillUrl.TrimEnd('/') + "/BigGoods/SiteBalance?siteCode=" + Uri.EscapeDataString(BaseSystemInfo.UserInfo.CompanyCode ?? string.Empty);
                using (var client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                {
                    string json = client.DownloadString(url);
                    return string.IsNullOrEmpty(json) ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<DrarelorSiteBalanceEntity>(json);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        internal static decimal GetSiteBalanceMoney(object model) { return ((DrarelorSiteBalanceEntity)model).BalanceMoney; }
        internal static decimal GetSiteWatchMoney(object model) { return ((DrarelorSiteBalanceEntity)model).WatchMoney; }
        internal static bool IsSiteOpen(object model) { return ((DrarelorSiteBalanceEntity)model).IsOpen; }

        /// <summary>Asks the settlement server to open the site's account and returns its answer text.</summary>
        internal static string PostOpenSiteInterface()
        {
            try
            {
                string url = DrarelorInterfaceUrlUtil.BillUrl.TrimEnd('/') + "/BigGoods/OpenSite";
                using (var client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                {
                    client.Headers[System.Net.HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return client.UploadString(url, "siteCode=" + Uri.EscapeDataString(BaseSystemInfo.UserInfo.CompanyCode ?? string.Empty));
                }
            }
            catch (Exception ex)
            {
                return "开户申请失败：" + ex.Message;
            }
        }

        internal static bool IsValidBillCode(object billCode) { return CommonValidate.IsBillRule((string)billCode, BillHelper.GetBillRule()); }
        internal static DialogResult ShowMessageBox(object text) { return MessageBox.Show((string)text, AppMessage.MSG0000); }
        /// <summary>The text with single quotes doubled, for a literal inside SQL.</summary>
        internal static string SqlSafeText(object dbHelper, object text) { return ((string)text ?? string.Empty).Replace("'", "''"); }
    }
}
