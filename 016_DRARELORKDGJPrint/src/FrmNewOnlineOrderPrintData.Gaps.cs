using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSplashScreen;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJModel.Search;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 海外购订单打印：设计器和各部分调用、但没有文件写出的成员，按调用处写
    /// </summary>
    public partial class FrmNewOnlineOrderPrintData
    {
        /// <summary>
        /// 打印模板下拉框(.GridChecks 的 cmbPrintModel_SelectedIndexChanged、GetTemplateName 用；设计器里没有它的位置)
        /// </summary>
        private ComboBoxEdit cmbPrintModel;

        public FrmNewOnlineOrderPrintData()
        {
            InitializeComponent();
            // 订单详情展开/收起时，表格与详情面板让出/收回高度(.DetailPanel 的 ResizeDetailPanel)
            orderDetail1.CurrentAutoSize += ResizeDetailPanel;
        }

        private void FrmNewOnlineOrderPrintData_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateControlText();
                GetMiniModle(_isMini);
            }
            catch (Exception ex)
            {
                this.ProcessException(ex);
            }
        }

        private void pageCtrl1_OnToggleStatus(object sender, EventArgs e)
        {
            BindData("0");
        }

        private void tspCopyCellText_Click(object sender, EventArgs e)
        {
            if (gridViewBills.GetFocusedDataRow() == null)
                return;
            Clipboard.SetText(gridViewBills.GetFocusedRowCellValue(gridViewBills.FocusedColumn.FieldName).ToString());
        }

        private void tspSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll(gridViewBills);
        }

        private void tspUnSelectAll_Click(object sender, EventArgs e)
        {
            UnSelectAll(gridViewBills);
        }

        private void orderDetail1_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void gridViewBills_ColumnFilterChanged(object sender, EventArgs e)
        {
        }

        private void cbmOrderSource_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 订单号框的回车(扫描打印)：.OrderEdit.Alternate 的 wdVHQ9l45 回车时调用的扫描打印 geqInhoys 没有文件写出，这里不做事
        /// </summary>
        private void txtOrders_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void SetGridFont(GridView view, Font font)
        {
            view.Appearance.Row.Font = font;
            view.Appearance.HeaderPanel.Font = font;
        }

        /// <summary>
        /// 选中店铺的编号(查询的 storeId)；未选店铺时为空
        /// </summary>
        private string GetSelectedShopId()
        {
            DrarelorShopInfo shop = GetSelectOrderInfo(cbmShop);
            return shop == null ? "" : shop.ShopId;
        }

        /// <summary>
        /// 记下所选模板的默认打印机
        /// </summary>
        private void ProductDefaultPrinter(string printerName)
        {
            ManagerHelper.SaveDefaultPrinterName(printerName);
        }

        #region 调用代理(.6 调用的改名包装)
        internal static DialogResult ShowMessageBox(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show((string)text, (string)caption, buttons, icon);
        }

        internal static DialogResult ShowMessageBox(object text)
        {
            return XtraMessageBox.Show((string)text);
        }

        internal static object GetEditValue(object edit)
        {
            return ((BaseEdit)edit).EditValue;
        }

        internal static int GetRowCount(object view)
        {
            return ((GridView)view).RowCount;
        }

        internal static bool StringEquals(object left, object right)
        {
            return (string)left == (string)right;
        }

        internal static object GetPrintStatus(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).PRINT_STATUS;
        }

        internal static string FormatString(object format, object arg)
        {
            return string.Format((string)format, arg);
        }

        internal static object GetTid(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).TID;
        }

        internal static bool IsNullOrEmpty(object text)
        {
            return string.IsNullOrEmpty((string)text);
        }

        internal static object GetBillCode(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).BILL_CODE;
        }

        internal static void SetStoreId(object model, object storeId)
        {
            ((OrderPrintOrSendModel)model).StoreId = (string)storeId;
        }

        internal static void SetOwner(object form, object owner)
        {
            ((Form)form).Owner = (Form)owner;
        }

        internal static DialogResult ShowFormDialog(object form)
        {
            return ((Form)form).ShowDialog();
        }

        internal static void DisposeForm(object form)
        {
            ((Form)form).Dispose();
        }

        internal static void SetEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static int GetOrderCount(object list)
        {
            return ((List<DrarelorNewOrderPrintBillEntity>)list).Count;
        }

        internal static void SetOrderId(object order, object id)
        {
            ((DrarelorNewOrderPrintBillEntity)order).ID = (string)id;
        }

        internal static object GetOrderId(object order)
        {
            return ((DrarelorNewOrderPrintBillEntity)order).ID;
        }

        internal static void SetOrderEnabled(object order, object enabled)
        {
            ((DrarelorNewOrderPrintBillEntity)order).ENABLED = (string)enabled;
        }

        internal static bool IsSplashFormVisible(object splash)
        {
            return ((SplashScreenManager)splash).IsSplashFormVisible;
        }

        internal static void ShowWaitForm(object splash)
        {
            ((SplashScreenManager)splash).ShowWaitForm();
        }

        internal static void SetWaitFormCaption(object splash, object caption)
        {
            ((SplashScreenManager)splash).SetWaitFormCaption((string)caption);
        }

        internal static void SetWaitFormDescription(object splash, object description)
        {
            ((SplashScreenManager)splash).SetWaitFormDescription((string)description);
        }
        #endregion
    }
}
