/*
 * Loads the user's shops from an online service into a combo box, maps the selected combo text
 * back to a shop record, fetches electronic waybill account data for an express number, and sets
 * up the sender and receiver area lookup editors with type-ahead search. GetDrarelorOrderInfos
 * fills both the combo items and ShopInfos using the same "platform_shop" text that
 * GetSelectOrderInfo later matches on. It must therefore run before getStoreId or
 * GetSelectOrderInfo, which read ShopInfos. GetAreaList binds both area editors from one area
 * table and attaches their key and edit-value handlers, which run the area name search. Service
 * failures are reported through message boxes rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DotNet.Model;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DevExpress.XtraGrid.Columns;
using DRARELOR.KDGJModel;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Utilities;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.Utilities.YCH;
using DotNet.Business;
using DRARELOR.KDGJPrint;
using System.Data;

using DRARELOR.KDGJBSModel.CS;
using DotNet.Utilities.drarelor;
namespace DRARELOR.KDGJPrint.UserControl
{
    public partial class MyEnterDRARELORBillControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 当前打印的物流单号
        /// </summary>
        public string PrintBillId { get; set; }


        public bool flaf = false;

        /// <summary>
        /// 菜鸟打印信息
        /// </summary>
        private readonly grproLib.GridppReport _grdReport;

        /// <summary>
        /// 关闭主窗体
        /// </summary>
        public Action CloseMain;
        /// <summary>
        /// 打印的数据
        /// </summary>
        private List<DrarelorNewOrderPrintBillEntity> EntityList = new List<DrarelorNewOrderPrintBillEntity>();


        /// <summary>
        /// 订单Manager
        /// </summary>
        private readonly DrarelorPrintBillManager _zpbManager = new DrarelorPrintBillManager();
        /// <summary>
        /// 店铺数据
        /// </summary>
        public List<DRARELOR.KDGJBSModel.CS.DrarelorShopInfo> ShopInfo { get; set; }

        /// <summary>
        /// 打印模板()
        /// </summary>
        private Dictionary<string, string> dicModel;
        /// <summary>
        /// 打印的数据
        /// </summary>
        private List<DrarelorPrintBillCompleteEntity> entityListprint = new List<DrarelorPrintBillCompleteEntity>();
        /// <summary>
        /// 快递公司信息
        /// </summary>
        private readonly BaseExpressManager _be = new BaseExpressManager();
        /// <summary>
        /// 模板Manager
        /// </summary>
        private readonly BaseTemplateManager _templateManager = new BaseTemplateManager();
        /// <summary>
        /// 热敏打印机名
        /// </summary>
        private string ReceiptPrinter;

        private grproLib.IGRField fieldExpressInfo2;
        private grproLib.IGRField fieldReceiverInformation;
        private grproLib.IGRField fieldPrintDate;
        private grproLib.IGRField reportField1;
        private grproLib.IGRField fieldSenderInformation;
        private grproLib.IGRField fieldExpressInfo3;
        private grproLib.IGRField fieldExpressInfo4;
        private grproLib.IGRField reportField2;
        private grproLib.IGRField reportField3;
        private grproLib.IGRField reportField4;
        private grproLib.IGRField fieldServiceCode;
        private grproLib.IGRField fieldExpressInfo1;
        private grproLib.IGRField reportField5;
        private grproLib.IGRField fieldServiceValue;
        private grproLib.IGRField reportField6;
        private grproLib.IGRField fieldRemark;
        private grproLib.IGRField fieldBusinessType;
        private grproLib.IGRField fieldProdCode;
        private grproLib.IGRField fieldProdName;
        private grproLib.IGRField fieldProdCode2;
        private grproLib.IGRField fieldProdName2;
        private grproLib.IGRField fieldPromiseCode;
        private grproLib.IGRField fieldPromiseName;
        private grproLib.IGRField fieldSortingCode;
        private grproLib.IGRField fieldOpenZoneCode;

        /// <summary>
        /// 店铺信息
        /// </summary>
        public List<DRARELOR.KDGJBSModel.CS.DrarelorShopInfo> ShopInfos { get; set; }

        /// <summary>
        /// Returns the ShopId of the shop whose display text matches the combo selection, or an
        /// empty string when no record matches. Because GetSelectOrderInfo throws when nothing is
        /// selected, this method can throw as well. LINQ's FirstOrDefault also throws
        /// ArgumentNullException if ShopInfos was never assigned.
        /// </summary>
        public String getStoreId() {
            String siteId;
            DrarelorShopInfo selectOrder = GetSelectOrderInfo(cbmShop);
            if (selectOrder != null)
            {
                siteId = selectOrder.ShopId;
            }
            else {
                siteId = "";
            }
            return siteId;
        }

        /// <summary>
        /// 获取电话面单新增参数
        /// </summary>
        /// <returns></returns>
        public DRARELOR.KDGJBSModel.CS.DrarelorElectronicInfo GetNewTBElectronicInfo(String expressNo)
        {
            DRARELOR.KDGJBSModel.CS.DrarelorElectronicInfo entiyfo = null;
            // Asks the online service for the account data tied to the given express number. On
            // failure it shows an error box containing the service's message and returns null, so
            // callers must check for null before use. On success it returns the service's data
            // object unchanged.
            var result = DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.NewOnLineElectronicInfo(expressNo);
            if (result.success == false)
            {
                MessageBoxEx.Show("S50004 -获取电子面单账号错误请重新操作！" + Environment.NewLine + result.message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
            else {
                entiyfo = result.data;
            }

            

            return entiyfo;
        }

        /// <summary>
        /// 获取中通物流信息
        /// </summary>
        /// <param name="cbmShops"></param>
        public void GetDrarelorOrderInfos(ComboBoxEdit cbmShops)
        {
            // Resets the shop list before the service call, so a failed or empty result leaves
            // ShopInfos as an empty list. Lookups then return null instead of matching earlier
            // data. Existing combo items are not removed here, so a second call adds the same
            // texts again.
            ShopInfos = new List<DrarelorShopInfo>();

            var result = DRARELOR.KDGJPrint.Utilities.YCH.NewOnLineClientHelp.NewOnLineOrdeInfo("");
            if (result.success == false)
            {
                MessageBoxEx.Show("S50002--获取店铺信息出错,请重新尝试！" + Environment.NewLine + result.message, AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (result.data != null && result.data.Count > 0)
            {

                foreach (DrarelorShopInfo item in result.data)
                {
                    // The display text is the platform name, an underscore and the shop name; for
                    // example, platform "A" and shop "B" give "A_B". GetSelectOrderInfo relies on
                    // this exact format to find the record again. If two shops produce the same
                    // text, the first one in the list is always returned.
                    cbmShops.Properties.Items.Add(item.PaltformName + "_" + item.ShopName);
                }
                // Preselects the first shop. This line is reached only when at least one item has
                // just been added, so index 0 exists.
                cbmShops.SelectedIndex = 0;
                // The list keeps the service's order, which is also the order the combo items were
                // added in.
                ShopInfos = result.data;

            }
            else
            {
                // Reached when the service succeeds but returns no shops or null data. ShopInfos
                // stays the empty list created above.
                MessageBoxEx.Show("您还没有创建店铺，请先在【基础设置】-【店铺管理】进行维护!", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 获取选择的店铺
        /// </summary>
        /// <param name="cbmShop"></param>
        /// <returns></returns>
        public DrarelorShopInfo GetSelectOrderInfo(ComboBoxEdit cbmShop)
        {
            // Having no selection is treated as an error rather than returning null, so callers
            // see an exception when the combo is empty.
            if (cbmShop.SelectedItem == null) {
                throw new Exception("获取不到对应的店铺信息,请退出重新操作");
            }
            // Matches the selected item's ToString against the rebuilt "platform_shop" text. It
            // returns null when no loaded shop produces that text.
            DrarelorShopInfo orderResult = ShopInfos.FirstOrDefault(a => (a.PaltformName + "_" + a.ShopName).Equals(cbmShop.SelectedItem.ToString()));
            return orderResult;
        }


        private void MyEnterDRARELORBillControl_Paint(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }


        /// <summary>
        /// 获取Area列表
        /// </summary>
        private void GetAreaList()
        {
            try
            {
                // Returns early when the sender editor already has a populated area table. This
                // keeps the editors from being rebound and stops the handlers below from being
                // attached a second time. Only the sender editor is checked, because both editors
                // are bound together.
                DataTable areaTable = this.dgvSendArea.Properties.DataSource as DataTable;
                if (areaTable != null && areaTable.Rows.Count > 0)
                {
                    return;
                }

                // When the area table has no rows, nothing is bound and no handlers are attached.
                // A later call will then try again.
                DataTable dt = AreaBiz.GetArea(true);
                if (dt.Rows.Count > 0)
                {
                    // Both editors get the same table and pass the full-name field for both field
                    // arguments, so sender and receiver offer identical choices.
                    DGVAreaHelp.BindArea(this.dgvSendArea, dt, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);
                    DGVAreaHelp.BindArea(this.dgvReceiveArea, dt, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldFullName);

                    // These handlers are attached only here, after binding succeeds. Combined with
                    // the early return above, each handler is subscribed at most once per binding.
                    this.dgvSendArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(dgvSendArea_EditValueChanging);
                    this.dgvSendArea.KeyDown += new System.Windows.Forms.KeyEventHandler(dgvSendArea_KeyDown);
                    this.dgvSendArea.EditValueChanged += new EventHandler(dgvSendArea_EditValueChanged);

                    this.dgvReceiveArea.KeyDown += new System.Windows.Forms.KeyEventHandler(dgvReceiveArea_KeyDown);
                    this.dgvReceiveArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(dgvReceiveArea_EditValueChanging);
                    this.dgvReceiveArea.EditValueChanged += new EventHandler(dgvReceiveArea_EditValueChanged);
                }

            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// 根据地址得到省市区信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvReceiveArea_KeyDown(object sender, KeyEventArgs e)
        {
            // With no text, a key press opens the dropdown so the user can pick from the full
            // list. Otherwise the editor is searched using the full-name and simple-spelling
            // fields, so typing part of a name or its short spelling can match.
            if (string.IsNullOrEmpty(this.dgvReceiveArea.Text))
            {
                this.dgvReceiveArea.ShowPopup();
                return;
            }

            DGVAreaHelp.SearchAreaName(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
        }
        /// <summary>
        /// 根据地址得到省市区信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSendArea_KeyDown(object sender, KeyEventArgs e)
        {
            // Same behavior as the receiver editor's key handler, applied to the sender editor.
            if (string.IsNullOrEmpty(this.dgvSendArea.Text))
            {
                this.dgvSendArea.ShowPopup();
                return;
            }

            DGVAreaHelp.SearchAreaName(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
        }

        void dgvReceiveArea_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // An empty editor skips the search entirely, so clearing the text does not filter the
            // list.
            if (string.IsNullOrEmpty(this.dgvReceiveArea.Text))
            {
                return;
            }
            // BeginInvoke queues the search on the UI message loop, so it runs after this changing
            // event has returned rather than while the edit is still pending.
            BeginInvoke(new MethodInvoker(() =>
            {
                DGVAreaHelp.SearchAreaName(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
            }));
        }

        void dgvSendArea_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(this.dgvSendArea.Text))
            {
                return;
            }
            // Uses the same deferred search as the receiver editor, for the same reason.
            BeginInvoke(new MethodInvoker(() =>
            {
                DGVAreaHelp.SearchAreaName(sender, DotNet.Model.BaseAreaEntity.FieldFullName, DotNet.Model.BaseAreaEntity.FieldSimpleSpelling);
            }));
        }

        private DevExpress.XtraGrid.Views.Grid.GridView gridViewReceiveArea;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSendArea;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraEditors.LabelControl lblCarrierFlag;
        private DevExpress.XtraEditors.LabelControl lblDestCode;
        private DevExpress.XtraEditors.LabelControl lblReceiveCompany;
        private DevExpress.XtraEditors.LabelControl lblSendCompany;
        private DevExpress.XtraEditors.LabelControl lblReceivePostcode;
        private DevExpress.XtraEditors.LabelControl lblSendPostcode;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevExpress.XtraEditors.SimpleButton btnRebate;
        private System.Windows.Forms.Label lblBarCode1;
        private System.Windows.Forms.Label lblBarCode2;
        private DevExpress.XtraEditors.GroupControl groupGoods;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraBars.Alerter.AlertControl alertControl2;
    }
}
