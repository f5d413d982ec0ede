/*
 * Fills the bill-entry form in three ways and resets it for the next bill. LoadBillDetails
 * downloads the scanned bill picture through a signed request built from the row's picture path
 * and the logged-in user, and shows it. It then fills the fields either from the in-memory
 * editListDataTable or, when isNewPrint is true, from the stored bill and its sub-code rows.
 * FillTaobaoBillFields fills sender, receiver and goods fields from a JSON order, ClearBillFields
 * empties the form, and the Return key handler passes control to SubmitBills. All of them write to
 * the same controls, so whichever runs last decides what the form shows.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Data;

using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using DRARELOR.WayBill.Utilities;
using SunCreation.Framework.Function;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        #region 编辑数据
        /// <summary>
        /// 编辑数据
        /// </summary>
        /// <param name="dr">要编辑的行数据</param>
        private void LoadBillDetails(DataRow dr, bool isNewPrint = false)
        {
            //如果数据行为空，则返回
            if (dr == null) return;
            try
            {
                //获取图片
                Image image = null;
                string PicData = dr["PICTURE_PATH"].ToString().Substring(dr["PICTURE_PATH"].ToString().IndexOf("com/") + 4);
                // Doubled braces in the format string come out as literal braces, so string.Format
                // yields a JSON object with the four values placed in order.
                string PATH = "{{\" PERSON\":\"{0}\",\"SITECODE\":\"{1}\",\"BILLCODE\":\"{2}\",\"PATH\":\"{3}\",\"MARK\":\"false\"}}";
                string data = string.Format(PATH, CommonMethod.GetRegisterLogin().PERSON, CommonMethod.GetRegisterLogin().ORG_CODE, dr["BILL_CODE"].ToString(), PicData);
                string sign = HashWithSalt(data);
                // The digest from HashWithSalt and the same data string travel together in the
                // query, so data must not change between signing and sending.
                string str = "http://fs.example/GetPicBySign?appid=YOUR_APP_ID&data_digest=" + sign + "&data=" + data;
                CookieCollection cookies = new CookieCollection();
                using (var responseResult = DotNet.Utilities.CommonHttp.HttpGet(str, 5, null, cookies))
                using (Stream stream = responseResult.GetResponseStream())
                // The whole response body is read as an image; a body that is not a picture throws
                // and lands in the catch below, leaving the form fields untouched.
                using (Image streamImage = Image.FromStream(stream))
                {
                    image = new Bitmap(streamImage);
                }

                if (image != null)
                {
                    this.picturePreview.Image = image;
                    this.picturePreview.Tag = null;
                    CommonValidate.InitEnable(this, true, true);
                }
                else
                {
                    // Without a picture the wait form is shown only if it is not already up, given
                    // the failure text, then closed, and BillTable is cleared before leaving, so
                    // no fields are filled.
                    CommonValidate.InitEnable(this, false, true);
                    if (!this.splashManager.IsSplashFormVisible)
                    {
                        this.splashManager.ShowWaitForm();
                    }
                    this.splashManager.SetWaitFormDescription("图片加载失败");
                    this.splashManager.CloseWaitForm();
                    BillTable = null;
                    return;
                }

                this.billNoEdit.Text = dr["BILL_CODE"].ToString();
                // Tag is reset here and set again only when the stored bill is found, so a null
                // Tag afterwards means no stored record was used.
                this.billNoEdit.Tag = null;
                decimal storePrice = 0;
                // The declared value box is editable only when IsStoreBillCode returns true for
                // the current bill code.
                this.declaredValueEdit.Enabled = CommonValidate.IsStoreBillCode(billNoEdit.Text, ref storePrice);

                // Reset before branching: the editListDataTable path leaves it at "0", while the
                // stored-bill path overwrites it with STORE_PRICE.
                declaredValueEdit.Text = "0";

                if (!isNewPrint)
                {
                    //获取数据
                    DataRow[] drArray = editListDataTable.Select("BILL_CODE='" + this.billNoEdit.Text.Replace("'", "''") + "'");
                    this.billNoEdit.Text = drArray[0]["Bill_Code"].ToString().Trim();
                    this.BillDate.Text = drArray[0]["SCAN_DATE"].ToString().Trim();
                    this.NameEdit.Text = drArray[0]["SEND_MAN"].ToString().Trim();
                    // Only the first run of digits is kept, e.g. "138-0000" gives "138"; a value
                    // with no digits gives an empty string.
                    this.PhoneEdit.Text = Regex.Match(drArray[0]["SEND_PHONE"].ToString().Trim(), "[0-9]+").Value;
                    // An empty SEND_COUNTY puts ConfigKey in the sender area; otherwise the area
                    // is joined as province-city-county.
                    if (string.IsNullOrEmpty(drArray[0]["SEND_COUNTY"].ToString().Trim()))
                    {
                        this.SenderAreaLookUp.EditValue = ConfigKey;
                    }
                    else
                    {
                        this.SenderAreaLookUp.EditValue = drArray[0]["SEND_PROVINCE"].ToString().Trim() + "-" + drArray[0]["SEND_CITY"].ToString().Trim() + "-" + drArray[0]["SEND_COUNTY"].ToString().Trim();
                    }
                    this.AddressEdit.Text = drArray[0]["SEND_ADDRESS"].ToString().Trim();
                    this.txtReceiveMan.Text = drArray[0]["RECEIVE_MAN"].ToString().Trim();
                    this.ReceivePhoneEdit.Text = Regex.Match(drArray[0]["RECEIVE_PHONE"].ToString().Trim(), "[0-9]+").Value;
                    this.ReceiverAreaLookUp.Text = drArray[0]["RECEIVE_PROVINCE"].ToString().Trim() + "-" + drArray[0]["RECEIVE_CITY"].ToString().Trim() + "-" + drArray[0]["RECEIVE_COUNTY"].ToString().Trim();
                    this.ReceiverAddressEdit.Text = drArray[0]["LOAD_DESTINATION"].ToString().Trim();
                    // This path fills only sender, receiver and destination fields; goods, fees
                    // and sub-codes keep whatever the form held before.
                    return;
                }
                //从扫描表中获取
                DataTable tableScan = BLLFactory<DRARELOR_BILL_BLL>.Instance.GetEntityList(new string[] { this.billNoEdit.Text });
                // With no stored bill the picture and bill code stay shown, but the other fields
                // are left as they were.
                if (tableScan.Rows.Count <= 0)
                {
                    return;
                }
                this.billNoEdit.Tag = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE].ToString();
                this.BillDate.Text = Convert.ToDateTime(tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_DATE]).ToString(BaseSystemInfo.DateFormat);
                this.CustomerCodeEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldCUSTOMER].ToString();
                this.NameEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_MAN].ToString();
                this.PhoneEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_PHONE].ToString();
                this.SenderAreaLookUp.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_PROVINCE] + "-" + tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_CITY] + "-" + tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_COUNTY];
                this.AddressEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldLOAD_DEPARTURE].ToString();
                this.txtReceiveMan.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_MAN].ToString();
                this.ReceivePhoneEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE].ToString();
                this.ReceiverAreaLookUp.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE] + "-" + tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_CITY] + "-" + tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_COUNTY];
                this.ReceiverAddressEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldLOAD_DESTINATION].ToString();
                this.goodsTypeCombo.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldGOODS_NAME].ToString();
                this.feeWeightEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldFEE_WEIGHT].ToString();
                this.freightEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldTRAN_FEE].ToString();

                // The field is editable only when the stored bill has no customer code.
                this.freightEdit.Enabled = string.IsNullOrEmpty(this.CustomerCodeEdit.Text);
                this.collectOnDeliveryEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldGOODS_PAYMENT].ToString();
                this.paymentAmountEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldTOPAYMENT].ToString();
                this.returnBillCodeEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRETURN_BILL_CODE].ToString();
                this.UserSelectEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldTAKE_MAN].ToString();


                // Sub-code rows are collected only for rows whose BILL_CODE equals the current
                // bill code, each followed by "/".
                DataTable tableSub = BLLFactory<DRARELOR_BILL_SUB_BLL>.Instance.GetDrarelorBillList(new string[] { this.billNoEdit.Text });
                if (tableSub != null && tableSub.Rows.Count > 0)
                {
                    string subCode = string.Empty;
                    foreach (DataRow row in tableSub.Rows)
                    {
                        if (row[DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity.FieldBILL_CODE].ToString() == this.billNoEdit.Text)
                        {
                            subCode = subCode + row[DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity.FieldSUB_CODE] + "/";
                        }
                    }
                    if (subCode.Length > 0)
                    {
                        this.pieceCountEdit.Text = (subCode.Split('/').Length - 1).ToString(CultureInfo.InvariantCulture);
                        // The trailing "/" is cut, e.g. rows A1 and A2 give "A1/A2/" then "A1/A2";
                        // Tag keeps that string and the tooltip shows one code per line.
                        subCode = subCode.Substring(0, subCode.Length - 1);
                        this.pieceCountEdit.Tag = subCode;
                        this.pieceCountEdit.ToolTip = subCode.Replace("/", "\r\n");
                    }
                    else
                    {
                        // Without matching sub-codes the count falls back to "1" with no Tag or
                        // tooltip, the same state ClearBillFields sets.
                        this.pieceCountEdit.Text = "1";
                        this.pieceCountEdit.Tag = null;
                        this.pieceCountEdit.ToolTip = string.Empty;
                    }
                }
                else
                {
                    this.pieceCountEdit.Text = "1";
                    this.pieceCountEdit.Tag = null;
                    this.pieceCountEdit.ToolTip = string.Empty;
                }

                this.remarkEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldREMARK].ToString();

                this.declaredValueEdit.Text = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSTORE_PRICE].ToString();
                // Re-evaluated after STORE_PRICE is written so the box's enabled state follows the
                // current bill code.
                this.declaredValueEdit.Enabled = CommonValidate.IsStoreBillCode(billNoEdit.Text, ref storePrice);
                // Each check box is ticked only when its column holds exactly "1"; any other
                // value, including empty, unticks it.
                this.SmsCheck.Checked = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE].ToString() == "1";
                this.ConfirmCheck.Checked = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE].ToString() == "1";
                this.AllowUpdateCheck.Checked = tableScan.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE].ToString() == "1";
            }
            catch (Exception ex)
            {
                // Any failure in download, parsing or lookup lands here; fields already filled
                // before the failure stay on the form.
                MessageBoxEx.Show("绑定数据失败", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                new CustomFault().HandleException(ex);
            }
        }
        #endregion

        #region 根据数据方法属性值
        /// <summary>
        /// 根据数据方法属性值
        /// </summary> 
        /// <param name="objEntity">获取实体数据</param>
        private void FillTaobaoBillFields(string objEntity, bool isNewPrint = true)
        {
            // Order data is applied only for a new print; otherwise the form is left unchanged.
            if (!isNewPrint)
            {
                return;
            }
            // A JSON "null" input deserializes to null, in which case no field is touched.
            DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity taoBaoObject = (DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity)JsonConvert.DeserializeObject(objEntity, typeof(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity));
            if (taoBaoObject != null)
            {
                NameEdit.Text = taoBaoObject.SENDER_NAME;
                // The landline number is preferred; the mobile number is used only when the
                // landline is null or empty.
                PhoneEdit.Text = string.IsNullOrEmpty(taoBaoObject.SENDER_TELEPHONE) ? taoBaoObject.SENDER_MOBILE : taoBaoObject.SENDER_TELEPHONE;
                SenderAreaLookUp.Text = taoBaoObject.SENDER_STATE + "-" + taoBaoObject.SENDER_CITY + "-" + taoBaoObject.SENDER_DISTRICT;
                AddressEdit.Text = taoBaoObject.SENDER_ADDRESS;
                txtReceiveMan.Text = taoBaoObject.RECEIVER_NAME;
                ReceivePhoneEdit.Text = string.IsNullOrEmpty(taoBaoObject.RECEIVER_TELEPHONE) ? taoBaoObject.RECEIVER_MOBILE : taoBaoObject.RECEIVER_TELEPHONE;
                ReceiverAreaLookUp.Text = taoBaoObject.RECEIVER_STATE + "-" + taoBaoObject.RECEIVER_CITY + "-" + taoBaoObject.RECEIVER_DISTRICT;
                // The destination box takes SENDER_DIVID from the order, not a receiver field.
                ReceiverAddressEdit.Text = taoBaoObject.SENDER_DIVID;
                goodsTypeCombo.Text = "淘宝物品";
                // Focus moves to the field LoadBillDetails fills from FEE_WEIGHT, so entry
                // continues there.
                feeWeightEdit.Focus();

            }
        }
        #endregion

        /// <summary>
        /// 待处理的扫描单号
        /// </summary>
        void HandleEnterKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Return key triggers submission; other keys pass through unhandled.
            if (e.KeyCode == Keys.Return)
            {
                SubmitBills();
            }
        }

        #region 加载页面是否窗体清空
        /// <summary>
        /// 加载页面是否窗体清空
        /// </summary>
        private void ClearBillFields(bool isClick = true)
        {
            // The bill date is always reset to today, whatever isClick is.
            this.BillDate.Text = DateTime.Now.ToString(DotNet.Utilities.BaseSystemInfo.DateFormat);
            // Sender fields are kept only when isClick is false and keepSenderCheck is ticked;
            // e.g. ClearBillFields(false) with the box ticked keeps the sender for the next bill.
            if (isClick || !this.keepSenderCheck.Checked)
            {
                this.CustomerCodeEdit.Text = string.Empty;
                this.NameEdit.Text = string.Empty;
                this.PhoneEdit.Text = string.Empty;
                this.SenderAreaLookUp.Text = string.Empty;
                this.AddressEdit.Text = string.Empty;
            }
            this.txtReceiveMan.Text = string.Empty;
            this.ReceivePhoneEdit.Text = string.Empty;
            this.ReceiverAreaLookUp.Text = string.Empty;
            this.ReceiverAddressEdit.Text = string.Empty;
            // Numeric fields are reset to "0" rather than empty, and editable fields are
            // re-enabled, undoing the enabled states LoadBillDetails may have set.
            this.goodsTypeCombo.Text = "物品";
            this.feeWeightEdit.Text = "0";
            this.freightEdit.Enabled = true;
            this.freightEdit.Text = "0";
            this.collectOnDeliveryEdit.Text = "0";
            this.collectOnDeliveryEdit.Enabled = true;
            this.collectOnDeliveryEdit.Tag = null;
            this.paymentAmountEdit.Text = "0";
            this.paymentAmountEdit.Enabled = true;
            this.paymentAmountEdit.Tag = null;
            this.returnBillCodeEdit.Text = string.Empty;
            this.UserSelectEdit.Text = string.Empty;
            this.pieceCountEdit.Enabled = true;
            this.pieceCountEdit.Text = "1";
            this.pieceCountEdit.Tag = null;
            this.pieceCountEdit.ToolTip = string.Empty;
            this.declaredValueEdit.Enabled = false;
            this.declaredValueEdit.Text = "0";
            this.remarkEdit.Text = string.Empty;
            // Check box states are restored last, after all text fields have been reset.
            this.RestoreCheckStates(this, null);
        }
        #endregion

        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
           
        }

    }
}
