/*
 * Changes the express server type, order kind and destination mark of one existing order row
 * passed in by the caller. Load fills the combos from ModelHelper and locks the business and pay
 * types. Rows with businessType "0" are limited to the single B2C kind and server-type index 1. On
 * save, after the user confirms, rows marked "Up" with business type "0" to "3" are first posted
 * to the cloud; a failed post returns. A successful post closes the form, but the method still
 * goes on to build a Master record. That record gets fresh price data when the server type changed
 * and is then passed to OrderUploadManage.UpdateKDInfoZT, whose return code picks the message
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DotNet.Business;
using DotNet.Model;
using DRARELOR.KDGJPrint.Common;
using DRARELOR.KDGJUtil;
using DotNet.Utilities;
using DRARELOR.KDGJModel;
using BaseForm = DRARELOR.KDGJPrint.AddBillForm.BaseForm;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 更改快递主版本号
    /// </summary>
    public partial class FrmUpdateKDZT : BaseForm
    {
        /// <summary>
        /// The row as it was before editing. Its old serverType decides whether a price lookup
        /// runs, and the whole row goes to UpdateKDInfoZT.
        /// </summary>
        Row selectRow;  //原始行信息

        public FrmUpdateKDZT(Row selectRow)
        {
            // The row is stored after InitializeComponent. Load reads it later, when the form is
            // shown.
            InitializeComponent();
            this.selectRow = selectRow;
        }
        /// <summary>
        /// 加载方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmUpdateKDZT_Load(object sender, EventArgs e)
        {
            //业务类型
            this.cmbbusinessType.Enabled = false;
            //版本号
            this.cmbServerType.Clear();
            // The first server type is the default here; the businessType "0" branch below may
            // override it.
            this.cmbServerType.AddItems(ModelHelper.GetServerType());
            this.cmbServerType.SelectedIndex = 0;
            //订单类型
            this.cmbKindType.Clear();
            // For businessType "0", SelectedIndex 1 is set after the 0 above, so it wins. The
            // combo is then locked and the mark is cleared.
            if (this.selectRow.businessType == "0")
            {
                this.cmbKindType.AddItems(new List<KeyValue>() { new KeyValue() { Key = "eshoporder", Value = "B2C" } });
                this.cmbServerType.SelectedIndex = 1;
                this.cmbServerType.Enabled = false;
                this.txtMarkDestination.Text = "";
            }
            else
                this.cmbKindType.AddItems(ModelHelper.GetKindType());
            // After either list, the first kind is selected, so a kind is always chosen.
            this.cmbKindType.SelectedIndex = 0;
            //付款方式
            this.cmbPayType.Clear();
            this.cmbPayType.AddItems(ModelHelper.GetPayType());
            this.cmbPayType.SelectedIndex = 0;
            // Pay type is locked, so its first item is always the value that gets saved.
            this.cmbPayType.Enabled = false;
            
           

        }
        /// <summary>
        /// 校验层
        /// </summary>
        public DevExpress.XtraEditors.DXErrorProvider.ValidationProvider ValidationProvider
        {
            // Exposes the provider that btnSave_Click validates first.
            get { return this._validationProvider; }
        }
        /// <summary>
        /// 保存更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs before the confirmation box, so invalid input never reaches the
            // question.
            if (!this._validationProvider.Validate()) { return; }
            // The question shows the row's old htmlServerType next to the newly chosen EditValue.
            // Only OK continues.
            DialogResult dr = MessageBoxEx.Show("将快递主版号从" + this.selectRow.htmlServerType + "更改到" + this.cmbServerType.EditValue + "将导致快递运费与发货渠道也发生变化，是否继续？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
            {
                return;
            }
           // Each combo must have a non-null EditValue, or ToString throws here.
           string strbusinessType = this.cmbbusinessType.EditValue.ToString();
            string strKindType = this.cmbKindType.EditValue.ToString();
            string strPayType = this.cmbPayType.EditValue.ToString();
            string strServerType = this.cmbServerType.EditValue.ToString();
            // Keeps only the text after the last comma. With no comma, LastIndexOf returns -1 and
            // the whole string is kept; for example, "A,5" gives "5" and "5" stays "5".
            strbusinessType = strbusinessType.Substring(strbusinessType.LastIndexOf(",") + 1);
            strKindType = strKindType.Substring(strKindType.LastIndexOf(",") + 1);
            strPayType = strPayType.Substring(strPayType.LastIndexOf(",") + 1);
            strServerType = strServerType.Substring(strServerType.LastIndexOf(",") + 1);
            // Only rows marked "Up" with business type "0" to "3" take the cloud path. All other
            // rows go straight to the local update.
            if (this.selectRow.billdDataType == "Up" && (this.selectRow.businessType == "0" || this.selectRow.businessType == "1" || this.selectRow.businessType == "2" || this.selectRow.businessType == "3"))
            {
                // Every value is escaped with Uri.EscapeDataString. strbusinessType is sent as
                // both businessType and orderType, and limitType is sent empty. The server type is
                // left-padded to two digits, so "5" becomes "05" and "10" stays "10".
                string upUrl = DRARELOR.KDGJUtil.Helper._Config["updateOrderUrl"] + "?companyCode=" + Uri.EscapeDataString(SystemManage.CompanyCode + "") + "&businessType=" + Uri.EscapeDataString(strbusinessType) + "&kindType=" + Uri.EscapeDataString(strKindType) + "&orderType=" + Uri.EscapeDataString(strbusinessType) + "&serverType=" + Uri.EscapeDataString(strServerType.PadLeft(2, '0')) + "&payType=" + Uri.EscapeDataString(strPayType) + "&sendMan=" + Uri.EscapeDataString(this.selectRow.SendMan2 + "") + "&address=" + Uri.EscapeDataString(this.selectRow.Prov + "/" + this.selectRow.city + "/" + this.selectRow.SendAddress) + "&limitType=&remark=" + Uri.EscapeDataString(this.txtMarkDestination.Text + "");
                // The URL is passed through GetCombinedOpenUrl before posting. A null or empty
                // reply is treated as a connection failure.
                string strResult = HttpRequest.HttpPost(DRARELOROrderManage.CreateInstance().GetCombinedOpenUrl(upUrl));
                if (strResult == null || strResult == "")
                {
                    MessageBox.Show("连接云平台服务器失败，请稍后再试");
                    return;
                }
                // Close() does not leave the method. A successful cloud update therefore still
                // runs the local update below.
                DRARELOR.KDGJModel.OrderResponse r = Serialization.DeserializeFromJSON<DRARELOR.KDGJModel.OrderResponse>(strResult);
                if (r.success)
                {
                    MessageBoxEx.Show("操作成功", "系统提示");
                    this.Close();
                }
                else
                {
                    MessageBoxEx.Show(r.message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

            } var sys_order = new DRARELOR.KDGJModel.Master() { };
            // If reading selectRow throws, the catch uses the combo values instead, including
            // strServerType as parentId.
            try
            {
                sys_order.businessType = selectRow.businessType;
                sys_order.kindType = strKindType;
                sys_order.payType = strPayType;
                sys_order.serverType = strServerType;
                sys_order.parentId = this.selectRow.parentId;
            }
            catch (Exception ex)
            {
                sys_order.businessType = strbusinessType;
                sys_order.kindType = strKindType;
                sys_order.payType = strPayType;
                sys_order.serverType = strServerType;
                sys_order.parentId = strServerType;
            }
            // The mark is trimmed, and the update is stamped with the current time and current
            // user.
            sys_order.markDestination = this.txtMarkDestination.Text.Trim();
            sys_order.updateTime = DateTime.Now;
            sys_order.updateUserId = SystemManage.NowSystemUserId;
            // The price is only recalibrated when the server type actually changes. If strError is
            // set or the list is empty, a message is shown and the update does not go ahead.
            if (sys_order.serverType != selectRow.serverType)
            {
                // The request body is a JSON object with a single serverType entry holding the new
                // value.
                Dictionary<string, string> objhash = new Dictionary<string, string>();
                objhash.Add("serverType", sys_order.serverType);
                string jsonContent = Serialization.SerializeToJson(objhash);
                string strUrl = DRARELOR.KDGJUtil.Helper._Config["getOrder_Search"] ;
                ///校准价格
                string strError = string.Empty;
                // Credentials come from SystemManage.CompanyManager, and transport errors come
                // back in strError rather than as an exception.
                string strResult = HttpRequest.HttpPost(strUrl,
                   SystemManage.CompanyManager(RequestMethods.GetAccessKeyID),
                   SystemManage.CompanyManager(RequestMethods.GetAccessKeySecret),
                   SystemManage.CompanyManager(RequestMethods.RequestAPPKEY),
                   ref strError,
                   jsonContent);
                if (string.IsNullOrWhiteSpace(strError))
                {
                    if (strResult == null || strResult == "")
                    {
                        MessageBox.Show("连接云平台服务器失败，请稍后再试");
                        return;
                    }
                    // The reply goes through a camel-case round trip before being read as a Sender
                    // list. The first item's Amount becomes staffCash as a string, and its OrgCode
                    // becomes orgCode.
                    dynamic ndata = Serialization.DeserializeCamelCaseJSON(strResult);
                    String sdata = Serialization.SerializeCamelCaseJsonToString(ndata);
                    IList<Sender> rr = Serialization.DeserializeFromJSON<IList<Sender>>(sdata);
                    if (rr != null && rr.Count > 0)
                    {
                        sys_order.staffCash = rr[0].Amount + "";
                        sys_order.orgCode = rr[0].OrgCode;
                    }
                    else
                    {
                        MessageBox.Show("校准价格失败，请稍后再试");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(strError);
                    return;
                }
            }
            // The row's billCode identifies the master order to update.
            sys_order.masterOrderId = this.selectRow.billCode;
            var rr1 = OrderUploadManage.CreateInstance().UpdateKDInfoZT(sys_order, selectRow);
            // "-1" and "-3" count as success: the change is reported and the form closes. "-2"
            // shows the departed-order warning, and any other code shows nothing and leaves the
            // form open.
            if (rr1 == "-1" || rr1 == "-3")
            {
                MessageBoxEx.Show("快递主版本号已从" + this.selectRow.htmlServerType + "更改到" + cmbServerType.EditValue + "", "系统提示");
                this.Close();
            }
            if (rr1 == "-2")
                MessageBoxEx.Show("该单号已经出港，不能修改", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
