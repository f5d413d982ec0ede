/*
 * Fills an edit form from a queried online order so the receiver, goods, remark and payment fields
 * can be corrected before printing. QueryOrderInfo does nothing until entity is set. When it is,
 * it binds the receiver-area lookup (at most once), loads the shop choices into comboBoxEdit4 and
 * then copies the entity's values into the controls. The area lookup's handlers open its dropdown
 * when it is empty or shows the format hint, and otherwise filter the list by full name or simple
 * spelling. getStoreId reads the chosen shop back out of comboBoxEdit4.
 */
using DotNet.Model;
using DotNet.Utilities;
using DotNet.Utilities.Log;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using grproLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJBSModel.CS;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint.CommonModule.Print.NewOnLine
{
    public partial class FrmNewOnLineOrderPrintEditData : BaseForm
    {
        /// <summary>
        /// grd打印
        /// </summary>
        private readonly GridppReport PrintObject = new GridppReport();

        #region 变量声明包

        public string PrintBillId { get; set; }

        /// <summary>
        /// 订单查询返回数据
        /// </summary>
        public DrarelorNewOrderPrintBillEntity entity;

        private List<DrarelorPrintBillEntity> drarelorPrintBillConsignorEntityList;

        private readonly DrarelorPrintBillManager _expressManager = new DrarelorPrintBillManager();

        private Dictionary<string, string> DictionaryPaymentBillCode = new Dictionary<string, string>();

        private List<DrarelorPrintBillCompleteEntity> drarelorPrintBillCompleteManagerList;

        /// <summary>
        /// 基础快递公司业务
        /// </summary>
        private readonly BaseExpressManager expressManager = new BaseExpressManager();

        private readonly BaseTemplateManager templateManager = new BaseTemplateManager();

        #endregion

        #region 控件

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private ComboBoxEdit comboBoxEdit4;
        private Label label3;
        public GroupControl groupReceiveMan;
        public ButtonEdit btnReceivePostcode;
        private LabelControl labelControl1;
        public SimpleButton btnClearReceiveMan;
        public TextEdit txtReceiveCompany;
        private LabelControl labelControl2;
        public GridLookUpEdit dgvReceiveArea;
        private GridView gridView6;
        private GridColumn colFullName;
        private GridColumn colSimpleSpelling;
        private GridColumn colId;
        public TextEdit txtReceiveAddress;
        public LabelControl lblReceiveAddress;
        public LabelControl lblReceiveArea;
        public TextEdit txtReceivePhone;
        private LabelControl labelControl3;
        private LabelControl lblReceivePhone;
        private LabelControl lblGoodsType;
        private LabelControl lblToPayMent;
        private LabelControl lblRemark;
        private SimpleButton simpleButton5;
        private Label lbstors;
        public TextEdit txtReceiveMan;
        public LabelControl lblReceiveMan;
        private SimpleButton simpleButton1;
        private GroupControl groupControl1;
        public SimpleButton btnClearBillCodeAndOrderNumber;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        public TextEdit txtTotalNumber;
        private LabelControl labelControl4;
        public MemoEdit txtRemark;
        private LabelControl labelControl5;
        public TextEdit txtMoney;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        public ComboBoxEdit cmbGoodsName;
        public SimpleButton SBColse;
        public SimpleButton btnSaveBill;

        #endregion

        #region 页面初始化加载

        /// <summary>
        /// 修改订单打印初始化加载
        /// </summary>
        private void FrmNewOnLineOrderPrintEditData_Load()
        {
            try
            {
                // The early return makes binding happen at most once per form. It fires when the
                // lookup already holds a DataTable with rows, so repeated queries do not re-bind
                // the list or attach the KeyDown, EditValueChanging and GotFocus handlers a second
                // time.
                var dataSource = dgvReceiveArea.Properties.DataSource as DataTable;
                if (dataSource != null && dataSource.Rows.Count > 0)
                {
                    return;
                }
                var receiveAreaDt = DRARELOR.KDGJPrint.Utilities.Business.AreaBiz.GetArea(true);
                // When GetArea returns no rows, the lookup stays unbound and no handler is
                // attached, so the next query tries the load again.
                if (receiveAreaDt.Rows.Count > 0)
                {
                    // The full-name column is passed for both of the last two arguments.
                    DGVAreaHelp.BindArea(dgvReceiveArea, receiveAreaDt, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldFullName);
                    dgvReceiveArea.KeyDown += new KeyEventHandler(InputPostcode);
                    dgvReceiveArea.EditValueChanging += new ChangingEventHandler(dgvReceiveArea_EditValueChanging);
                    dgvReceiveArea.GotFocus += new EventHandler(dgvReceiveArea_GotFocus);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so QueryOrderInfo still goes on to load
                // shops and fill the fields.
                LogUtil.WriteException(ex);
            }
        }

        #endregion

        #region 订单查询

        /// <summary>
        /// 修改订单打印查询(字段赋值)
        /// </summary>
        private void QueryOrderInfo(object sender, EventArgs e)
        {
            if (entity != null)
            {
                // The order matters here. The area list and the shop list must be loaded before
                // OrderFieldAssignmentNew, which selects a shop by its index in ShopInfos and
                // writes the area text into the lookup.
                FrmNewOnLineOrderPrintEditData_Load();
                GetDrarelorOrderInfos(comboBoxEdit4);
                OrderFieldAssignmentNew(entity);
            }
        }

        /// <summary>
        /// Returns the ShopId of the shop currently chosen in comboBoxEdit4, or an empty string
        /// when GetSelectOrderInfo finds none.
        /// </summary>
        public string getStoreId()
        {
            string storeId = "";
            DrarelorShopInfo sourceShopInfo = GetSelectOrderInfo(comboBoxEdit4);
            if (sourceShopInfo != null)
            {
                storeId = sourceShopInfo.ShopId;
            }
            return storeId;
        }

        /// <summary>
        /// 快递查询字段赋值
        /// </summary>
        private void OrderFieldAssignmentNew(DrarelorNewOrderPrintBillEntity entityTemp)
        {
            //设置服务商
            string d = "";
            // When the order has no SHOP_ID or ShopInfos is null, the shop selection is left as it
            // is.
            if (!string.IsNullOrEmpty(entityTemp.SHOP_ID) && ShopInfos != null)
            {
                for (int i = 0; i < ShopInfos.Count(); i++)
                {
                    // The shop is matched by ShopId and selected by index i, which assumes
                    // ShopInfos is in the same order as the items loaded into comboBoxEdit4; if no shop
                    // matches, the combo keeps its previous selection.
                    if (ShopInfos[i].ShopId == entityTemp.SHOP_ID)
                    {
                        // The display text joins platform and shop name with an underscore; for
                        // example, platform "A" and shop "B" give "A_B". Both EditValue and
                        // SelectedIndex are set so that the text and the index agree.
                        d = ShopInfos[i].PaltformName + "_" + ShopInfos[i].ShopName;
                        comboBoxEdit4.EditValue = d;
                        comboBoxEdit4.SelectedIndex = i;
                        break;
                    }
                }
            }

            txtReceiveMan.Text = entityTemp.ReceiveMan;//收件姓名
            // The mobile number wins whenever it is filled in; the fixed phone is used when the
            // mobile is null or empty.
            txtReceivePhone.Text = string.IsNullOrEmpty(entityTemp.ReceiveMobile) ? entityTemp.ReceivePhone : entityTemp.ReceiveMobile;
            txtReceiveCompany.Text = entityTemp.ReceiveCompany;
            txtReceiveAddress.Text = entityTemp.ReceiveAddress; //收件人地址
            // Builds province-city-county with every space removed. For example, "江苏省", " 苏州市" and
            // "吴中区" become "江苏省-苏州市-吴中区", the same shape as the format hint checked on focus. A
            // null part formats as empty, leaving adjacent dashes such as "江苏省--".
            dgvReceiveArea.Text = string.Format("{0}-{1}-{2}", entityTemp.ReceiveProvince, entityTemp.ReceiveCity, entityTemp.ReceiveCounty).Replace(" ", "");
            btnReceivePostcode.Text = entityTemp.ReceivePostcode;

            // Only the first goods entry supplies the name here and the count below. With no
            // goods, the name falls back to "物品" and the count to "1".
            if (entityTemp.GoodInfo != null && entityTemp.GoodInfo.Count > 0)
            {
                cmbGoodsName.Text = entityTemp.GoodsInfos().FirstOrDefault().Title;
            }
            else
            {
                cmbGoodsName.Text = "物品";
            }

            if (entityTemp.GoodInfo != null && entityTemp.GoodInfo.Count > 0)
            {
                txtTotalNumber.Text = entityTemp.GoodsInfos().FirstOrDefault().Num;
            }
            else
            {
                txtTotalNumber.Text = "1";
            }

            // An empty remark is replaced by the literal text "备注" rather than being left blank.
            if (!string.IsNullOrEmpty(entityTemp.REMARK))
            {
                txtRemark.Text = entityTemp.REMARK;
            }
            else
            {
                txtRemark.Text = "备注";
            }

            // ORDERTYPE "1" means collect-on-delivery (代收货款) and "0" an ordinary order with its
            // to-pay amount; for any other value neither radio button is changed and the block
            // below uses whichever one is already checked.
            if (!string.IsNullOrEmpty(entityTemp.ORDERTYPE) && entityTemp.ORDERTYPE == "1")
            {
                radioButton2.Checked = true;
                txtMoney.Text = entityTemp.CollectMoney.ToString();
            }
            if (!string.IsNullOrEmpty(entityTemp.ORDERTYPE) && entityTemp.ORDERTYPE == "0")
            {
                radioButton1.Checked = true;
                txtMoney.Text = entityTemp.TOPAY_MONEY.ToString();
            }

            // This block overrides the amount set above, and it turns an empty collect or to-pay
            // amount into "0" rather than leaving the box blank.
            if (radioButton2.Checked)
            {
                // CollectMoney and TOPAY_MONEY are tested with string.IsNullOrEmpty, so they are
                // strings here and ToString returns the same text.
                if (!string.IsNullOrEmpty(entityTemp.CollectMoney))
                {
                    txtMoney.Text = entityTemp.CollectMoney.ToString();
                }
                else
                {
                    txtMoney.Text = "0";
                }
            }
            else if (radioButton1.Checked)
            {
                if (!string.IsNullOrEmpty(entityTemp.TOPAY_MONEY))
                {
                    txtMoney.Text = entityTemp.TOPAY_MONEY.ToString();
                }
                else
                {
                    txtMoney.Text = "0";
                }
            }
        }

        /// <summary>
        /// 收件省市区输入时,弹出下拉框或检索
        /// </summary>
        private void InputPostcode(object sender, KeyEventArgs e)
        {
            // Runs on every key press in the area lookup. With no text, it opens the dropdown;
            // otherwise it filters the list through the sender editor by full name or simple
            // spelling.
            if (string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                dgvReceiveArea.ShowPopup();
            }
            else
            {
                DGVAreaHelp.SearchAreaName(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
            }
        }

        /// <summary>
        /// 收件省市区获取焦点,弹出下拉框
        /// </summary>
        private void dgvReceiveArea_GotFocus(object sender, EventArgs e)
        {
            // The popup opens on focus only when the text still equals the format hint exactly.
            // Any other text, including an empty box, leaves it closed.
            if (dgvReceiveArea.Text == "格式：江苏省-苏州市-吴中区")
            {
                dgvReceiveArea.ShowPopup();
            }
        }

        void dgvReceiveArea_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The check reads the text as it stands when the change is announced, so a change that
            // starts from an empty box triggers no search.
            if (!string.IsNullOrEmpty(dgvReceiveArea.Text))
            {
                // BeginInvoke queues the search on the UI thread, so it runs after this handler
                // returns rather than inside the change notification. The sender captured by the
                // lambda is the same editor that raised the event.
                BeginInvoke(new MethodInvoker(() =>
                {
                    DGVAreaHelp.SearchAreaName(sender, BaseAreaEntity.FieldFullName, BaseAreaEntity.FieldSimpleSpelling);
                }));
            }
        }
        #endregion
    }
}
