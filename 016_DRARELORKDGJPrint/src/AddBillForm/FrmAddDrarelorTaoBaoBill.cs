/*
 * Handles closing, clearing and saving for a form that enters a waybill record by hand. Saving
 * takes a print bill from GetInsertModel and passes it to drarelorPrintBillManager, adding when
 * SelectedId is empty and updating the record with that id otherwise. ClearText and the closing
 * handler work on the same input controls, and ckbIsPrint decides both how much ClearText empties
 * and where focus goes after a save. The closing handler asks for confirmation only when one of
 * twelve checked inputs holds text, and it sets DialogResult to Abort when the close is refused
 * and to OK when it goes ahead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DotNet.Business;
using DotNet.Common;
using DotNet.Utilities;
using DotNet.ScreenShot; //截图控件
using System.Windows.Forms.VisualStyles;
using System.Web;
using Newtonsoft.Json;
using Xilium.CefGlue;
using System.Web.Script.Serialization;
using DRARELOR.KDGJUtil;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.AddBillForm
{
    /// <summary>
    /// 通用录单界面
    /// </summary>
    public partial class FrmAddDrarelorTaoBaoBill : BaseForm
    {
        #region Private

        #region Field

        /// <summary>
        /// grid
        /// </summary>
        private readonly grproLib.GridppReport GridppReport;

        /// <summary>
        /// 打印订单业务
        /// </summary>
        private readonly DrarelorPrintBillManager drarelorPrintBillManager;

        /// <summary>
        /// 打印订单列表
        /// </summary>
        private List<DrarelorPrintBillEntity> printBillList;

        /// <summary>
        /// 运单号
        /// </summary>
        private grproLib.IGRField BillCode;

        /// <summary>
        /// 寄件人
        /// </summary>
        private grproLib.IGRField BCustomerName;

        /// <summary>
        /// 寄件人电话
        /// </summary>
        private grproLib.IGRField BCustomerMobile;

        /// <summary>
        /// 寄件地址省
        /// </summary>
        private grproLib.IGRField BCustomerProv;

        /// <summary>
        /// 寄件人地址市
        /// </summary>
        private grproLib.IGRField BCustomerCity;

        /// <summary>
        /// 寄件人地址区
        /// </summary>
        private grproLib.IGRField BCustomerArea;

        /// <summary>
        /// 寄件人单位
        /// </summary>
        private grproLib.IGRField BCustomerCompany;

        /// <summary>
        /// 寄件地址
        /// </summary>
        private grproLib.IGRField BCustomerAddr;

        /// <summary>
        /// 收件人
        /// </summary>
        private grproLib.IGRField BReceiverName;

        /// <summary>
        /// 收件人电话
        /// </summary>
        private grproLib.IGRField BReceiverMobile;

        /// <summary>
        /// 收件人省
        /// </summary>
        private grproLib.IGRField BReceiverProv;

        /// <summary>
        /// 收件人市
        /// </summary>
        private grproLib.IGRField BReceiverCity;

        /// <summary>
        /// 收件人区
        /// </summary>
        private grproLib.IGRField BReceiverArea;

        /// <summary>
        /// 收件人地址
        /// </summary>
        private grproLib.IGRField BReceiverAddr;

        /// <summary>
        /// 快件产品
        /// </summary>
        private grproLib.IGRField BGoodsType;

        /// <summary>
        /// 付款方式
        /// </summary>
        private grproLib.IGRField PayMode;

        /// <summary>
        /// 收件人单位
        /// </summary>
        private grproLib.IGRField BReceiverCompany;

        /// <summary>
        /// 重量
        /// </summary>
        private grproLib.IGRField BGoodsWeight;

        /// <summary>
        /// 订单备注
        /// </summary>
        private grproLib.IGRField BRemark;

        /// <summary>
        /// System.ComponentModel.IContainer
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// HsDrarelorTaoBao
        /// </summary>
        private Panel HsDrarelorTaoBao;

        /// <summary>
        /// btnCancel
        /// </summary>
        private Button btnCancel;

        /// <summary>
        /// btnOK
        /// </summary>
        private Button btnOK;

        /// <summary>
        /// btnNew
        /// </summary>
        private Button btnNew;

        /// <summary>
        /// txtDrarelorBillWaybillno
        /// </summary>
        private TextEdit txtDrarelorBillWaybillno;

        /// <summary>
        /// txtTaobaoWw
        /// </summary>
        private TextEdit txtTaobaoWw;

        /// <summary>
        /// txtRemarkTemp
        /// </summary>
        private TextEdit txtRemarkTemp;

        /// <summary>
        /// txtReceiverDetail
        /// </summary>
        private TextEdit txtReceiverDetail;

        /// <summary>
        /// txtReceiverCompanyName
        /// </summary>
        private System.Windows.Forms.TextBox txtReceiverCompanyName;

        /// <summary>
        /// chkOpenAuto
        /// </summary>
        private System.Windows.Forms.CheckBox chkOpenAuto;

        /// <summary>
        /// txtSenderDetail
        /// </summary>
        private TextEdit txtSenderDetail;

        /// <summary>
        /// txtSenderCompanyName
        /// </summary>
        private System.Windows.Forms.TextBox txtSenderCompanyName;

        /// <summary>
        /// txtWeight
        /// </summary>
        private TextEdit txtWeight;

        /// <summary>
        /// txtSenderMobile
        /// </summary>
        private TextEdit txtSenderMobile;

        /// <summary>
        /// txtSenderName
        /// </summary>
        private TextEdit txtSenderName;

        /// <summary>
        /// txtReceiverName
        /// </summary>
        private TextEdit txtReceiverName;

        /// <summary>
        /// ddlReceiverCityname
        /// </summary>
        private GridLookUpEdit ddlReceiverCityname;

        /// <summary>
        /// 城市列表
        /// </summary>
        private GridView gridView5;

        /// <summary>
        /// 城市
        /// </summary>
        private GridColumn colCityname;

        /// <summary>
        /// 城市id
        /// </summary>
        private GridColumn colCityid;

        /// <summary>
        /// ddlGoodsType
        /// </summary>
        private GridLookUpEdit ddlGoodsType;

        /// <summary>
        /// 快件产品列表
        /// </summary>
        private GridView gridView1;

        /// <summary>
        /// colCheckType
        /// </summary>
        private GridColumn colCheckType;

        /// <summary>
        /// colCheckName
        /// </summary>
        private GridColumn colCheckName;

        /// <summary>
        /// ttcRemind
        /// </summary>
        private DevExpress.Utils.ToolTipController ttcRemind;

        /// <summary>
        /// chkReceiverIsCompany
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkReceiverIsCompany;

        /// <summary>
        /// ckbIsPrint
        /// </summary>
        private System.Windows.Forms.CheckBox ckbIsPrint;

        /// <summary>
        /// txtSenderDistrict
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSenderDistrict;

        /// <summary>
        /// txtReceiverDistrict
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtReceiverDistrict;

        /// <summary>
        /// dateTimeInput1
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateTimeInput1;

        /// <summary>
        /// txtSenderCity
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSenderCity;

        /// <summary>
        /// txtSenderProv
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtSenderProv;

        /// <summary>
        /// ckbIsSmallPaper
        /// </summary>
        private System.Windows.Forms.CheckBox ckbIsSmallPaper;

        #endregion Field

        #region methods

        /// <summary>
        /// FormClosing_Event
        /// </summary>
        /// <param name="sender">
        /// 对象
        /// </param>
        /// <param name="e">
        /// 事件
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FormClosing_Event(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The test looks at twelve controls; the waybill number, province, city, district and
            // date inputs are not among them, so text only in those lets the form close without
            // asking.
            if (!string.IsNullOrEmpty(this.txtRemarkTemp.Text)
                || !string.IsNullOrEmpty(this.ddlGoodsType.Text)
                || !string.IsNullOrEmpty(this.txtReceiverCompanyName.Text)
                || !string.IsNullOrEmpty(this.txtTaobaoWw.Text)
                || !string.IsNullOrEmpty(this.txtSenderDetail.Text)
                || !string.IsNullOrEmpty(this.txtReceiverDetail.Text)
                || !string.IsNullOrEmpty(this.txtReceiverName.Text)
                || !string.IsNullOrEmpty(this.txtSenderName.Text)
                || !string.IsNullOrEmpty(this.txtSenderCompanyName.Text)
                || !string.IsNullOrEmpty(this.ddlReceiverCityname.Text)
                || !string.IsNullOrEmpty(this.txtWeight.Text)
                || !string.IsNullOrEmpty(this.txtSenderMobile.Text))
            {
                // Cancel keeps the form open with its contents, and OK empties the twelve checked
                // controls before the close continues.
                if (MessageBox.Show("确定关闭录单吗？", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                    // Setting Cancel stops the close, so the check below leaves DialogResult at
                    // Abort instead of replacing it with OK.
                    e.Cancel = true;
                }
                else
                {
                    // The controls emptied here are the same twelve that the test above checked,
                    // listed in a different order.
                    this.txtRemarkTemp.Text = string.Empty;
                    this.txtReceiverCompanyName.Text = string.Empty;
                    this.txtTaobaoWw.Text = string.Empty;
                    this.txtSenderDetail.Text = string.Empty;
                    this.txtReceiverDetail.Text = string.Empty;
                    this.ddlGoodsType.Text = string.Empty;
                    this.txtReceiverName.Text = string.Empty;
                    this.txtSenderCompanyName.Text = string.Empty;
                    this.txtWeight.Text = string.Empty;
                    this.txtSenderMobile.Text = string.Empty;
                    this.txtSenderName.Text = string.Empty;
                    this.ddlReceiverCityname.Text = string.Empty;
                }
            }

            // OK is set on every close that goes ahead, including one where nothing was entered,
            // so a caller of ShowDialog sees OK unless the user refused the close.
            if (!e.Cancel)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// ClearText
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ClearText()
        {
            // With ckbIsPrint checked, only seven fields are emptied: receiver name, sender
            // mobile, weight, sender name, sender company, receiver city and waybill number.
            // Remark, shop id, both detail addresses, receiver company and goods type keep their
            // text for the next entry.
            if (this.ckbIsPrint.Checked)
            {
                this.txtReceiverName.Text = string.Empty;
                this.txtSenderMobile.Text = string.Empty;
                this.txtWeight.Text = string.Empty;
                this.txtSenderName.Text = string.Empty;
                this.txtSenderCompanyName.Text = string.Empty;
                this.ddlReceiverCityname.Text = string.Empty;
                this.txtDrarelorBillWaybillno.Text = string.Empty;
            }
            else
            {
                // Without ckbIsPrint, every TextEdit and TextBox that is a direct child of the
                // HsDrarelorTaoBao panel is emptied, because Controls lists only direct children
                // and nested controls are not visited. Check boxes are not touched, so chkOpenAuto
                // and ckbIsPrint keep their state.
                foreach (Control control in this.HsDrarelorTaoBao.Controls)
                {
                    // TextEdit is the DevExpress editor and TextBox is the WinForms one, so each
                    // control matches at most one of the two tests, and a control of any other
                    // type is skipped.
                    if (control is TextEdit)
                    {
                        (control as TextEdit).Text = string.Empty;
                    }

                    if (control is System.Windows.Forms.TextBox)
                    {
                        (control as System.Windows.Forms.TextBox).Text = string.Empty;
                    }
                }

                // The two lookups are emptied explicitly whether or not the loop above reached
                // them.
                this.ddlGoodsType.Text = string.Empty;
                this.ddlReceiverCityname.Text = string.Empty;
            }
        }

        /// <summary>
        /// btnOK_Click
        /// </summary>
        /// <param name="sender">
        /// 对象
        /// </param>
        /// <param name="e">
        /// 事件
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // A null model ends the handler with nothing saved and no message shown by this
            // method.
            var printBill = this.GetInsertModel();
            if (printBill == null)
            {
                return;
            }

            string result;
            // An empty SelectedId means the form is creating a new record. Otherwise the record
            // identified by SelectedId is overwritten.
            if (string.IsNullOrEmpty(this.SelectedId))
            {
                result = this.drarelorPrintBillManager.Add(printBill, true, false);
            }
            else
            {
                // SelectedId must hold numeric text, because Convert.ToDecimal throws on text it
                // cannot parse.
                printBill.Id = Convert.ToDecimal(this.SelectedId);
                int count = this.drarelorPrintBillManager.Update(printBill);
                // The update count becomes the result text, so one updated row gives "1" and zero
                // rows give an empty string.
                result = count > 0 ? count.ToString() : string.Empty;
            }

            // Only a null or empty result counts as failure, and any other text is reported as
            // saved. On the edit path an update count of zero is turned into an empty result.
            if (string.IsNullOrEmpty(result))
            {
                // Returning here leaves every field filled so the entry can be corrected and saved
                // again.
                MessageBox.Show("保存失败", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show("保存成功", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Clearing happens only after a new record was added while chkOpenAuto is checked.
            // After an edit, or with auto clearing off, the saved values stay on screen.
            if (string.IsNullOrEmpty(this.SelectedId) && this.chkOpenAuto.Checked)
            {
                this.ClearText();
            }

            // Focus after a save follows ckbIsPrint, matching the partial clear above. In that
            // mode the next entry starts at the receiver name, and otherwise it starts at the
            // remark box.
            if (this.ckbIsPrint.Checked)
            {
                this.txtReceiverName.Focus();
                // Selecting the text lets typing replace whatever is left in the box, which
                // happens when ClearText did not run, for example after an edit.
                this.txtReceiverName.SelectAll();
            }
            else
            {
                // In this branch there is no SelectAll, so any leftover remark text stays in place
                // and new typing is added to it.
                this.txtRemarkTemp.Focus();
            }
        }

        #endregion methods
        #endregion Private
    }
}
