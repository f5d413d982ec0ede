/*
 * Lets a user edit one waybill entity in a form and save it. On load, if an entity has been
 * assigned, the sender and receiver area lookups are bound, the shop list is filled and the
 * entity's fields are copied into the controls. The shop is matched by ShopId, and blank goods,
 * quantity and remark values get default text. The save button runs CheckInput and, only if it
 * passes, SaveOrder. getStoreId gives other code the ShopId of the selected shop.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;

using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;

using DRARELOR.KDGJModel;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.Utilities.Business;
using DRARELOR.KDGJPrint.AddBillForm;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    public partial class FrmNewOnLineOrderPrintTouristEditData : BaseForm
    {
        /// <summary>
        /// 运单信息
        /// </summary>
        public DrarelorNewOrderPrintBillEntity entity;

        /// <summary>
        /// Designer-style control fields. Those declared public can be read or set by code outside
        /// the form, for example to read the edited values.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        public DevExpress.XtraEditors.LabelControl lblSendAddress;
        public DevExpress.XtraEditors.LabelControl lblSendArea;
        public DevExpress.XtraEditors.TextEdit txtSendPhone;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.TextEdit txtSendMan;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        public DevExpress.XtraEditors.TextEdit txtSendAddress;
        public DevExpress.XtraBars.Alerter.AlertControl alertPrintInfo;
        public DevExpress.XtraEditors.SimpleButton btnClearBillCodeAndOrderNumber;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        public DevExpress.XtraEditors.TextEdit txtTotalNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.MemoEdit txtRemark;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.TextEdit txtGoodsPayment;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        public DevExpress.XtraEditors.ComboBoxEdit cmbGoodsName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        public DevExpress.XtraEditors.ComboBoxEdit cbmShop;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        public DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        public DevExpress.XtraEditors.SimpleButton btnSaveBill;
        public DevExpress.XtraEditors.GroupControl groupReceiveMan;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        public DevExpress.XtraEditors.ButtonEdit btnReceivePostcode;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        public DevExpress.XtraEditors.SimpleButton btnClearReceiveMan;
        public DevExpress.XtraEditors.TextEdit txtReceiveCompany;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.GridLookUpEdit dgvReceiveArea;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn colProvinceName;
        private DevExpress.XtraGrid.Columns.GridColumn colCityName;
        private DevExpress.XtraGrid.Columns.GridColumn colAreaName;
        public DevExpress.XtraEditors.TextEdit txtReceiveAddress;
        public DevExpress.XtraEditors.LabelControl lblReceiveAddress;
        public DevExpress.XtraEditors.LabelControl lblReceiveArea;
        public DevExpress.XtraEditors.TextEdit txtReceivePhone;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.TextEdit txtReceiveMan;
        public DevExpress.XtraEditors.LabelControl lblReceiveMan;
        public DevExpress.XtraEditors.SimpleButton simpleButton1;
        public DevExpress.XtraEditors.ButtonEdit btnSendPostcode;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.TextEdit txtSendCompany;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        public DevExpress.XtraEditors.GridLookUpEdit dgvSendArea;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraEditors.GroupControl groupSendMan;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;

        /// <summary>
        /// 运单ID
        /// </summary>
        public string PrintBillId { get; set; }

        #region 事件

        /// <summary>
        /// 绑定发件、收件的省市区
        /// </summary>
        private void BindArea()
        {
            // Any exception while loading or binding areas is only logged, so the form still
            // opens, just without area lists.
            try
            {
                // 查询数据库，获取数据集
                System.Data.DataTable dt = dgvSendArea.Properties.DataSource as System.Data.DataTable;

                // Only the sender lookup is checked. If it already holds area rows, both lookups
                // count as bound, so the query and the handler subscriptions below are not
                // repeated. Repeating them would make each handler fire more than once.
                if (dt != null && dt.Rows.Count > 0)
                {
                    return;
                }

                // The area table is queried only when the sender lookup has no data yet.
                DataTable dtArea = DRARELOR.KDGJPrint.Utilities.Business.AreaBiz.GetArea(true);

                // With an empty area table nothing is bound and none of the area event handlers
                // are attached.
                if (dtArea.Rows.Count > 0)
                {
                    // 绑定数据源
                    DGVAreaHelp.BindArea(dgvSendArea, dtArea,
                        DotNet.Model.BaseAreaEntity.FieldFullName,
                        DotNet.Model.BaseAreaEntity.FieldFullName);

                    DGVAreaHelp.BindArea(dgvReceiveArea, dtArea,
                        DotNet.Model.BaseAreaEntity.FieldFullName,
                        DotNet.Model.BaseAreaEntity.FieldFullName);

                    // Handlers are attached here, only after binding succeeded, and because of the
                    // guard above they are attached only once per form. The KeyDown events are
                    // routed to the methods named with KeyUp.
                    dgvSendArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dgvSendArea_EditValueChanging);

                    dgvSendArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSendArea_KeyUp);

                    dgvSendArea.Leave += new System.EventHandler(this.dgvSendArea_Leave);

                    dgvReceiveArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvReceiveArea_KeyUp);

                    dgvReceiveArea.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.dgvReceiveArea_EditValueChanging);

                    dgvReceiveArea.Leave += new System.EventHandler(this.dgvReceiveArea_Leave);
                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteException(ex);
            }
        }

        /// <summary>
        /// 加载窗体时绑定省市区、网点和运单信息
        /// </summary>
        private void FrmNewOnLineOrderPrintTouristEditData_Load(object sender, EventArgs e)
        {
            // Without an entity the load does nothing, leaving every control empty and the area
            // lists unbound.
            if (this.entity != null)
            {
                this.BindArea();

                // The shop list is filled before LoadEntity runs, because LoadEntity looks the
                // entity's SHOP_ID up in ShopInfos to select a shop.
                this.GetDrarelorOrderInfos(cbmShop);

                this.LoadEntity(this.entity);
            }
        }

        /// <summary>
        /// 获取网点ID
        /// </summary>
        /// <returns></returns>
        public string getStoreId()
        {
            // Returns the ShopId of the shop picked in cbmShop, or an empty string when no shop
            // is selected.
            string storeId;
            // GetSelectOrderInfo resolves the current cbmShop selection to a shop record, or null
            // when nothing usable is selected.
            DrarelorShopInfo model = this.GetSelectOrderInfo(this.cbmShop);

            if (model != null)
            {
                storeId = model.ShopId;
            }
            else
            {
                storeId = "";
            }

            return storeId;
        }

        /// <summary>
        /// 进Form 赋值运单基本信息
        /// </summary>
        /// <param name="entity"></param>
        private void LoadEntity(DrarelorNewOrderPrintBillEntity entity)
        {
            // Stays empty when no shop matches, and the combo is then not touched.
            string shopText = "";

            // The shop is matched by ShopId. With no ShopId or no shop list, or with no match,
            // the shop box is left as it was.
            if (!string.IsNullOrEmpty(entity.SHOP_ID) && ShopInfos != null)
            {
                // The loop index becomes cbmShop.SelectedIndex, so this relies on the combo items
                // being in the same order as ShopInfos. A match at ShopInfos[2] sets the text to
                // "PaltformName_ShopName" and selects item 2. Only the first match is used.
                for (int i = 0; i < ShopInfos.Count(); i++)
                {
                    if (ShopInfos[i].ShopId == entity.SHOP_ID)
                    {
                        shopText = ShopInfos[i].PaltformName + "_" + ShopInfos[i].ShopName;
                        this.cbmShop.EditValue = shopText;
                        this.cbmShop.SelectedIndex = i;
                        break;
                    }
                }
            }

            this.txtSendMan.Text = entity.SendMan;

            // The mobile number wins over the phone number. The phone is used only when the mobile
            // is null, so an empty-string mobile still gives an empty box.
            this.txtSendPhone.Text = entity.SendMobile == null ? entity.SendPhone : entity.SendMobile;

            this.txtSendCompany.Text = entity.SendCompany;

            this.txtSendAddress.Text = entity.SendAddress;

            // Builds "Province-City-County" and strips every space. For example "Guang dong",
            // "Shenzhen", "Nanshan" becomes "Guangdong-Shenzhen-Nanshan", and all-null parts give
            // "--". Only Text is set, not EditValue.
            this.dgvSendArea.Text = string.Format("{0}-{1}-{2}", entity.SendProvince, entity.SendCity, entity.SendCounty).Replace(" ", "");

            this.btnSendPostcode.Text = entity.SendPostcode;

            this.txtReceiveMan.Text = entity.ReceiveMan;

            // Same mobile-before-phone rule as for the sender.
            this.txtReceivePhone.Text = entity.ReceiveMobile == null ? entity.ReceivePhone : entity.ReceiveMobile;

            this.txtReceiveCompany.Text = entity.ReceiveCompany;

            this.txtReceiveAddress.Text = entity.ReceiveAddress;

            // Same space-free "Province-City-County" text as for the sender area.
            this.dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", entity.ReceiveProvince, entity.ReceiveCity, entity.ReceiveCounty).Replace(" ", "");

            this.btnReceivePostcode.Text = entity.ReceivePostcode;

            // The goods name comes from the first goods item's Title. When GoodInfo is null or
            // empty the default text "物品" is shown.
            if (entity.GoodInfo != null && entity.GoodInfo.Count > 0)
            {
                this.cmbGoodsName.Text = entity.GoodsInfos().FirstOrDefault().Title;
            }
            else
            {
                this.cmbGoodsName.Text = "物品";
            }

            if (entity.GoodInfo != null && entity.GoodInfo.Count > 0)
            {
                // The quantity box takes the first goods item's Num as it is, or "1" when there
                // are no goods.
                this.txtTotalNumber.Text = entity.GoodsInfos().FirstOrDefault().Num;
            }
            else
            {
                this.txtTotalNumber.Text = "1";
            }

            // A null or empty remark shows the placeholder "备注", so that text stays in the box
            // unless the user changes it.
            if (!string.IsNullOrEmpty(entity.REMARK))
            {
                this.txtRemark.Text = entity.REMARK;
            }
            else
            {
                this.txtRemark.Text = "备注";
            }

            // The amount is shown with the default ToString formatting of its type, under the
            // current culture.
            this.txtGoodsPayment.Text = entity.TOPAY_MONEY.ToString();
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        private void btnSaveBill_Click(object sender, EventArgs e)
        {
            // The button is disabled while the input is checked and the order is saved, so
            // repeated clicks cannot start a second save in the meantime.
            btnSaveBill.Enabled = false;

            bool flag = CheckInput();

            if (flag)
            {
                SaveOrder();
                btnSaveBill.Enabled = true;
            }

            // This runs on both paths, so the button is enabled again whether the check failed or
            // the save finished.
            btnSaveBill.Enabled = true;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form without saving. Edits made in the controls are not written back to
            // the entity here.
            this.Close();
        }

        #endregion
    }
}
