/*
 * Drives a waybill entry form that keeps its working bill in a table the print bill manager holds.
 * Loading adds one empty bill row, and closing or Exit truncates that table. Pressing Enter in the
 * waybill box checks the number and rejects numbers already stored; only then is saving enabled.
 * The sender and receiver lookups fill address fields from matching records. Saving copies the
 * form into the stored row as Id 1 and then clears only the receiver fields, so the next bill
 * keeps the same sender.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJUtil.Common;
using DRARELOR.KDGJUtil.Common.Configure;

using DRARELOR.KDGJPrint.Utilities.Helper;
using System.Management;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    public partial class FrmAddTianTianBill : BaseForm
    {
        #region 构造函数

        public FrmAddTianTianBill()
        {
            InitializeComponent();
        }

        #endregion

        #region 页面事件

        /// <summary>
        /// 页面加载
        /// </summary>
        private void FrmAddBill_Load(object sender, EventArgs e)
        {
            // Creates the empty working row that DrarelorBillEntity later reads back through
            // GetAllList and that the save updates by Id.
            NCF.ManagerFactory.GetInstance <DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager>(Common.BusinessKeyType.DrarelorPrintBillManager).Add(new DrarelorPrintBillEntity());
            // Sets the row Id label, loads both lookups and wires their change handlers before the
            // user can type.
            LabValueEvent();
            txtBillNumber.Focus();
        }

        /// <summary>
        /// 键盘按下事件
        /// </summary>
        private void FrmAddBill_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // F1 only saves while the save button is enabled, which txtBillNumber_KeyUp allows
                // only after an accepted number; the null arguments are harmless because
                // btnSave_Click reads neither.
                case Keys.F1: if (btnSave.Enabled) { btnSave_Click(null, null); } break;
                case Keys.Escape: this.Close(); break;
                default: break;
            }
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 保存
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // LblBillCode holds the number last accepted by Enter, so editing the box after
            // acceptance blocks the save until Enter is pressed again. For example, accept "123"
            // and then type "1234": the two values differ, so nothing is saved.
            if (Valid() && txtBillNumber.Text.Trim() == LblBillCode.Text)
            {
                // The property fills every row from the form and returns the first one, with its
                // bill code already prefixed.
                DrarelorPrintBillEntity billEntity = DrarelorBillEntity;
                // LabBillId is set to "1" by LabValueEvent, so each save targets the row with Id
                // 1.
                billEntity.Id = Convert.ToDecimal(LabBillId.Text);
                int result = NCF.ManagerFactory.GetInstance<DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager>(Common.BusinessKeyType.DrarelorPrintBillManager).Update(billEntity);
                // Only a reported count of exactly one updated row clears the form; any other
                // count leaves the entered data in place.
                if (result == 1)
                {
                    txtBillNumber.Focus();
                    txtBillNumber.Select();
                    // Clears the bill number and receiver fields but keeps the sender fields for
                    // the next bill.
                    Edit();
                }
            }
        }

        #endregion

        #region 文本框事件

        /// <summary>
        /// 单号文本框回车
        /// </summary>
        private void txtBillNumber_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // ValidBillCode checks the trimmed text; a failure goes to the else branch, which
                // disables saving.
                if (ValidBillCode())
                {
                    // A non-null result means this bill number is already stored, so entry is
                    // refused.
                    DrarelorPrintBillEntity entity = NCF.ManagerFactory.GetInstance<DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager>(Common.BusinessKeyType.DrarelorPrintBillManager).GetObject(txtBillNumber.Text.Trim());
                    if (entity != null)
                    {
                        // BeginInvoke queues the disable on the UI thread to run after this
                        // handler, so the button is off once the message has been shown.
                        // LblBillCode is not changed here, so it keeps any earlier accepted
                        // number.
                        this.BeginInvoke(new MethodInvoker(delegate() { btnSave.Enabled = false; }));
                        ShowMessageBox.ShowDXInformation("该单号已存在, 请使用修改功能修改单号!");
                        return;
                    }

                    btnSave.Enabled = true;
                    // Records the accepted number that btnSave_Click compares against, then moves
                    // the user on to the sender.
                    LblBillCode.Text = txtBillNumber.Text.Trim();
                    txtSendMan.Focus();
                    txtSendMan.Select();
                }
                else
                {
                    btnSave.Enabled = false;
                    // Clearing the label makes the save-time comparison fail until a valid number
                    // is entered.
                    LblBillCode.Text = "";
                }
            }
        }

        private void txtSendMan_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 寄件人离开时安照匹配的结果进行自动填充
        /// </summary>
        private void txtSendMan_Leave(object sender, EventArgs e)
        {
            string sendMan = txtSendMan.Text;
            // The length counts untrimmed text, so "ab " qualifies; shorter input neither filters
            // nor fills.
            if (sendMan.Length >= 3)
            {
                // Rebinds the sender lookup to records matching the typed text before looking the
                // exact value up in it.
                gpiSend.DataSource = ManagerHelper.GetSendAddressInfo(sendMan);

                DrarelorUserEntity baseObj = gpiSend.GetBaseObj<DrarelorUserEntity>(sendMan);
                if (baseObj != null)
                {
                    // The lookup's Realname goes into the company box, and focus jumps to the
                    // phone field, which is not filled here.
                    txtSendCompany.Text = baseObj.Realname;
                    luPro.EditValue = baseObj.Province;
                    luCity.EditValue = baseObj.City;
                    luCounty.EditValue = baseObj.County;
                    txtSendAddress.Text = baseObj.Address;
                    txtSendPhone.Focus();
                    txtSendPhone.Select();
                }
            }
        }

        /// <summary>
        /// 卸载事件
        /// </summary>
        protected override void Form_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Empties the work table when the form closes, undoing the row added on load;
            // btnExit_Click truncates first and then closes, so on that path this runs a second
            // time.
            NCF.ManagerFactory.GetInstance<DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager>(Common.BusinessKeyType.DrarelorPrintBillManager).TruncateTable();
            base.Form_FormClosed(sender, e);
        }

        #endregion

        #region 方法
        /// <summary>
        /// 文本框事件
        /// </summary>
        public void LabValueEvent()
        {
            // Provides the Id that btnSave_Click converts and passes to Update.
            LabBillId.Text = "1";

            // Both lookups show and return the same column: Realname for senders and NameMobile
            // for receivers.
            GridLookUpEditHelper.GridLookUpEditInit(gpiSend, ManagerHelper.GetSendAddressInfo(), "Realname", "Realname");
            GridLookUpEditHelper.GridLookUpEditInit(gpiReceive, ManagerHelper.GetReceiveAddressInfo(), "NameMobile", "NameMobile");

            // Removing each handler before adding it keeps exactly one subscription, because Edit
            // calls this method again after every save.
            gpiSend.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtSendMan_EditValueChanging);
            gpiReceive.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtReceiveMan_EditValueChanging);
            gpiSend.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtSendMan_EditValueChanging);
            gpiReceive.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(txtReceiveMan_EditValueChanging);

        }

        #endregion

        #region 内部变量
        /// <summary>
        /// 编辑
        /// </summary>
        private void Edit()
        {
            // Only receiver fields, the bill number and txtBigPen are reset; the sender fields and
            // the goods type checkbox stay as they are.
            txtBillNumber.Text = string.Empty;
            txtReceiveMan.Text = string.Empty;
            txtReceivePhone.Text = string.Empty;
            txtReceiveAddress.Text = string.Empty;
            txtReceiveCompany.Text = string.Empty;

            luReceivePro.EditValue = null;
            luReceiveCity.EditValue = null;
            luReceiveCounty.EditValue = null;
            txtBigPen.Text = string.Empty;


            // Reloads both lookups, so records saved since the form opened can appear in them.
            LabValueEvent();
        }

        /// <summary>
        /// 数据验证 确定不能为空
        /// </summary>
        /// <returns>True 通过 false 失败</returns>
        protected bool Valid()
        {
            string ret = string.Empty;
            // Every check runs and overwrites ret, so when several fields are empty the message
            // shown is the last one in this order. For example, an empty bill number and an empty
            // txtBigPen report only the txtBigPen message.
            if (string.IsNullOrEmpty(txtBillNumber.Text.Trim()))
            {
                ret = "运单号不能为空！";
            }
            if (string.IsNullOrEmpty(txtSendMan.Text.Trim()))
            {
                ret = "寄件人不能为空！请通过匹配自动填充。";
            }
            if (string.IsNullOrEmpty(txtSendPhone.Text.Trim()))
            {
                ret = "寄件人电话不能为空！";
            }
            // Convert.ToString of a null EditValue gives an empty string, so an unselected lookup
            // counts as empty.
            if (string.IsNullOrEmpty(Convert.ToString(luPro.EditValue)))
            {
                ret = "寄件人省份不能为空！";
            }
            if (string.IsNullOrEmpty(txtReceiveMan.Text))
            {
                ret = "收件人不能为空！";
            }
            if (string.IsNullOrEmpty(txtReceivePhone.Text.Trim()))
            {
                ret = "收件人电话不能为空！";
            }
            if (string.IsNullOrEmpty(Convert.ToString(luReceivePro.EditValue)))
            {
                ret = "收件人省份不能为空！";
            }
            if (string.IsNullOrEmpty(Convert.ToString(luReceiveCity.EditValue)))
            {
                ret = "收件人城市不能为空！";
            }
            if (string.IsNullOrEmpty(txtBigPen.Text.Trim()))
            {
                ret = "大头笔不能为空，请选择收件人自动匹配！";
            }

            if (!string.IsNullOrEmpty(ret))
            {
                ShowMessageBox.ShowDXInformation(ret);
            }

            return string.IsNullOrEmpty(ret);
        }

        /// <summary>
        /// 封面模板
        /// </summary>
        private DrarelorPrintBillEntity DrarelorBillEntity
        {
            get
            {
                // The same form values are written into every stored row, but only the first row
                // is returned.
                List<DrarelorPrintBillEntity> zlist = NCF.ManagerFactory.GetInstance<DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager>(Common.BusinessKeyType.DrarelorPrintBillManager).GetAllList();
                foreach (DrarelorPrintBillEntity z in zlist)
                {
                    z.SendManPhone = txtSendPhone.Text;
                    z.SendMan = txtSendMan.Text;
                    z.SendAddress = txtSendAddress.Text;
                    z.SendCompany = txtSendCompany.Text;
                    z.SendProvince = Convert.ToString(luPro.EditValue);
                    z.SendCity = Convert.ToString(luCity.EditValue);
                    z.SendCounty = Convert.ToString(luCounty.EditValue);
                    z.ReceiveMan = txtReceiveMan.Text;
                    z.ReceivePhone = txtReceivePhone.Text;
                    z.ReceiveDestination = txtReceiveAddress.Text;
                    z.ReceiveCompany = txtReceiveCompany.Text;
                    z.ReceiveProvince = Convert.ToString(luReceivePro.EditValue);
                    z.ReceiveCity = Convert.ToString(luReceiveCity.EditValue);
                    z.ReceiveCounty = Convert.ToString(luReceiveCounty.EditValue);
                    z.BigPen = txtBigPen.Text.Trim();
                    // Strips CR/LF pairs from the number and does not trim it, unlike the
                    // comparison in btnSave_Click.
                    z.BillCode = txtBillNumber.Text.Replace("\r\n", "");

                    // The checkbox chooses between the two labels passed to GFunction.GetCnkey for
                    // TuoJin.
                    if (ceWlType.Checked)
                    {
                        z.TuoJin = GFunction.GetCnkey("商品");
                    }
                    else
                    {
                        z.TuoJin = GFunction.GetCnkey("文件");
                    }
                    // Prefixes the first character of the row's BillHeadCode and a dash. For
                    // example, BillHeadCode "ABC" and number "12345" give "A-12345".
                    string strHead = z.BillHeadCode[0].ToString() + "-";

                    z.BillCode = strHead + z.BillCode;

                    // Sets a static field on CustomerPrinterHelper, so this template name persists
                    // after the form closes; it is set only when at least one row exists.
                    CustomerPrinterHelper.drarelorTemplateName = "天天";
                }

                return zlist[0];
            }
        }


        /// <summary>
        /// 寄件人文本变化
        /// </summary>
        private void txtSendMan_TextChanged(object sender, EventArgs e)
        {
            // Refilters sender suggestions from the third character on; no trim is applied here.
            string sendMan = txtSendMan.Text;
            if (sendMan.Length >= 3)
            {
                gpiSend.DataSource = ManagerHelper.GetSendAddressInfo(sendMan);
            }
        }

        /// <summary>
        /// 收件人文本变化
        /// </summary>
        private void txtReceiveMan_TextChanged(object sender, EventArgs e)
        {
            // Unlike the sender handler, trims first, so leading or trailing spaces do not count
            // toward the three-character minimum.
            string receiveMan = txtReceiveMan.Text.Trim();
            if (receiveMan.Length >= 3)
            {
                gpiReceive.DataSource = ManagerHelper.GetReceiveAddressInfo(receiveMan);
            }
        }

        /// <summary>
        /// 寄件人
        /// </summary>
        private void txtSendMan_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Fires on each lookup value change; the sender fields are filled from the matching
            // record, just as in txtSendName_Leave.
            if (!string.IsNullOrEmpty(gpiSend.Text))
            {
                DrarelorUserEntity baseObj = gpiSend.GetBaseObj<DrarelorUserEntity>(gpiSend.Text);
                if (baseObj != null)
                {
                    txtSendCompany.Text = baseObj.Realname;
                    luPro.EditValue = baseObj.Province;
                    luCity.EditValue = baseObj.City;
                    luCounty.EditValue = baseObj.County;
                    txtSendAddress.Text = baseObj.Address;
                    txtSendPhone.Focus();
                    txtSendPhone.Select();
                }
            }
        }

        /// <summary>
        /// 收件人
        /// </summary>
        private void txtReceiveMan_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (!string.IsNullOrEmpty(gpiReceive.Text))
            {
                // Looks the record up by the displayed NameMobile text, the column LabValueEvent
                // sets for this lookup.
                ReceiveInfoEntity baseObj = gpiReceive.GetBaseObj<ReceiveInfoEntity>(gpiReceive.Text);
                if (baseObj != null)
                {
                    txtReceiveMan.Text = baseObj.Realname;
                    txtReceivePhone.Text = baseObj.mobile;
                    luReceivePro.EditValue = baseObj.Province;
                    luReceiveCity.EditValue = baseObj.City;
                    luReceiveCounty.EditValue = baseObj.County;
                    txtReceiveAddress.Text = baseObj.Address;
                    // Passes the chosen province, city and county to GoodNameAuto before the
                    // county change handler is attached.
                    GoodNameAuto(baseObj.Province, baseObj.City, baseObj.County);
                    // Remove-then-add keeps a single county change subscription, however many
                    // receivers are picked.
                    luReceiveCounty.EditValueChanged -= new System.EventHandler(this.luReceiveCounty_EditValueChanged);
                    luReceiveCounty.EditValueChanged += new System.EventHandler(this.luReceiveCounty_EditValueChanged);
                    txtReceiveAddress.Focus();
                    txtReceiveAddress.SelectAll();
                    // The company is filled after focus has moved to the address, which is
                    // selected in full for quick overwrite.
                    txtReceiveCompany.Text = baseObj.CompanyName;
                }
            }
        }

        #endregion

        private void txtBillNumber_EditValueChanged(object sender, EventArgs e)
        {

        }

        #region 代码中的方法
        /// <summary>
        /// 揽件人获取焦点时触发，收件人为空时可以带出默认的发件人信息。
        /// </summary>
        private void txt_Enter(object sender, EventArgs e)
        {
            // Assumes the sender is a plain TextBox; any other control type throws
            // InvalidCastException.
            string thisValue = ((TextBox)sender).Text;
            if (string.IsNullOrEmpty(thisValue))
            {
                // Defaults are applied only when the entered box is empty and the btnLoadSend
                // toggle is checked, so typed values are never overwritten.
                if (btnLoadSend.Checked)
                {
                    // Puts the fixed entry name into the sender lookup and then reads that same
                    // record to fill the fields.
                    GridLookUpEditHelper.GridLookUpEditEdit_F1Key(gpiSend, "常州仓", "F1");
                    DrarelorUserEntity baseObj = gpiSend.GetBaseObj<DrarelorUserEntity>("常州仓");
                    if (baseObj != null)
                    {
                        // Fills the address, region and phone from the record and blanks the
                        // company; the city is set through Text here, not EditValue.
                        txtSendAddress.Text = baseObj.Address.Trim();
                        luPro.EditValue = baseObj.Province.Trim();
                        luCity.Text = baseObj.City.Trim();
                        luCounty.EditValue = baseObj.County.Trim();
                        txtSendPhone.Text = baseObj.MobileNumber;
                        txtSendCompany.Text = "";
                    }
                }
            }
        }

        private void LblBillCode_TextChanged(object sender, EventArgs e)
        {
        }

        #region 自动完成
        /// <summary>
        /// 联动寄件人信息
        /// </summary>
        private void txtSendName_Leave(object sender, EventArgs e)
        {
            // Runs the same fill as the sender EditValueChanging handler, this time when focus
            // leaves the field.
            if (!string.IsNullOrEmpty(gpiSend.Text))
            {
                DrarelorUserEntity baseObj = gpiSend.GetBaseObj<DrarelorUserEntity>(gpiSend.Text);
                if (baseObj != null)
                {
                    txtSendCompany.Text = baseObj.Realname;
                    luPro.EditValue = baseObj.Province;
                    luCity.EditValue = baseObj.City;
                    luCounty.EditValue = baseObj.County;
                    txtSendAddress.Text = baseObj.Address;
                    txtSendPhone.Focus();
                    txtSendPhone.Select();
                }
            }
        }

        /// <summary>
        /// 联动收件人信息
        /// </summary>
        private void txtReceiveMan_Leave(object sender, EventArgs e)
        {
            string receiveMan = txtReceiveMan.Text.Trim();
            if (receiveMan.Length >= 3)
            {
                // Filters the receiver lookup's NameMobile column by the trimmed text once at
                // least three characters are typed.
                GridLookUpEditHelper.FilterLookup(gpiReceive, receiveMan, "NameMobile");
            }
        }
        #endregion
        /// <summary>
        /// 验证单号长度、单号号头
        /// </summary>
        /// <returns></returns>
        protected bool ValidBillCode()
        {
            // The number is trimmed before checkBillCode, matching the trimmed value stored in
            // LblBillCode.
            return checkBillCode(txtBillNumber.Text.Trim());
        }
        #endregion

        #region 命令按钮
        /// <summary>
        /// 打印命令
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Delegates to CheckValidate; no save or printing is done here directly.
            CheckValidate();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Truncates the table before closing; Form_FormClosed then truncates it again.
            NCF.ManagerFactory.GetInstance<DRARELOR.KDGJPrint.Manager.DrarelorPrintBillManager>(Common.BusinessKeyType.DrarelorPrintBillManager).TruncateTable();
            this.Close();
        }
        #endregion

        #region 按钮事件

        /// <summary>
        /// 键盘按下事件
        /// </summary>
        private void FrmAddTianTianBill_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // This F1 handler checks txtBillNumber.Enabled rather than btnSave.Enabled.
                // btnSave_Click still requires Valid and the accepted bill number to match.
                case Keys.F1: if (txtBillNumber.Enabled) { btnSave_Click(null, null); } break;
                case Keys.Escape: this.Close(); break;
                default: break;
            }
        }

        #endregion
    }
}
