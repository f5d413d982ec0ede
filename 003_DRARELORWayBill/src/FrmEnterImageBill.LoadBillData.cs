/*
 * Drives an image-bill entry form. LoadBillData fetches a signed waybill image from the image
 * server and, when asked, refills every input from the locally saved bill, its sub-bills and its
 * message flags. FillFromTaobaoBill instead copies sender and receiver details from an online-shop
 * order into the same inputs. ClearInputs resets them between entries and keeps the sender block
 * when batch entry is on. Pressing Return calls SaveEnteredBill. The loaders and the clearer all
 * write the same controls, so whichever runs last decides what the operator sees.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 影像单录入窗体
    /// </summary>
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// 显示运单影像及录入信息
        /// </summary>
        /// <param name="dr">要显示的下单记录</param>
        /// <param name="isWas">是否加载已录入的运单信息</param>
        private void LoadBillData(DataRow dr, bool isWas = false)
        {

            // A null row leaves the form untouched; any later exception is passed to
            // ProcessFormException instead of escaping the form.
            if (dr == null) return;
            try
            {
                string MESSAGE = null;

                #region 图片加载

                Image img = null;
                // The payload is JSON built from the current user's nickname, company code, the
                // row's bill code and stored image path; the doubled braces are format escapes
                // that produce the literal outer braces.
                string URLParam = string.Format("{{\" PERSON\":\"{0}\",\"SITECODE\":\"{1}\",\"BILLCODE\":\"{2}\",\"PATH\":\"{3}\",\"MARK\":\"false\"}}",
                    GetUserNickName(GetCurrentUser()), GetCompanyCode(GetCurrentUser()), dr["BILL_CODE"].ToString(), dr["URL"].ToString());
                // The SHA-1 digest is taken over this exact string and sent beside it as the
                // signature, so the payload must not change between hashing and building the URL.
                string data_digest = ComputeSha1Hash(URLParam);
                string runUrl = "http://images.example/GetPicBySign?appid=YOUR_APP_ID&data_digest=" + data_digest + "&data=" + URLParam;
                CookieCollection cookies = new CookieCollection();
                using (HttpWebResponse response = RequestHttpGetResponse(runUrl, 5, null, cookies))
                using (Stream stream = response.GetResponseStream())
                using (Image streamImage = Image.FromStream(stream))
                {
                    img = new Bitmap(streamImage);
                }

                if (img != null)
                {
                    billImage.Image = img;
                    billImage.Tag = MESSAGE;
                    // InitEnable with true turns the inputs on only after an image has been placed
                    // in the viewer.
                    CommonValidate.InitEnable(this, true, true);
                }
                else
                {
                    // The inputs are disabled and billTable is dropped, so nothing later works on
                    // a bill whose image is absent; the wait form is opened only if not already
                    // visible, so the failure text can be shown before it closes.
                    CommonValidate.InitEnable(this, false, true);
                    if (!splashManager.IsSplashFormVisible)
                    {
                        splashManager.ShowWaitForm();
                    }
                    splashManager.SetWaitFormDescription("图片加载失败");
                    splashManager.CloseWaitForm();
                    billTable = null;
                    return;
                }
                #endregion

                billCodeEdit.Text = dr["BILL_CODE"].ToString();
                // Tag is cleared here and set to the saved bill code only when a stored bill is
                // found below, so a null Tag marks a bill with no saved record.
                billCodeEdit.Tag = null;
                decimal startBillCode = 0;
                // The amount field is editable only for codes IsStoreBillCode accepts;
                // startBillCode only serves as the ref slot for that check.
                storePriceEdit.Enabled = CommonValidate.IsStoreBillCode(billCodeEdit.Text, ref startBillCode);
                storePriceEdit.Text = "0";

                // Without isWas only the image and bill code change, and the other inputs keep
                // whatever they held.
                if (!isWas)
                {
                    return;
                }
                DataTable dt = (DataTable)GetLocalBillByCodes(new string[] { billCodeEdit.Text });
                if (dt.Rows.Count > 0)
                {
                    billCodeEdit.Tag = dt.Rows[0][DRARELOR_BILLEntity.FieldBILL_CODE].ToString();
                    sendDateEdit.Text = Convert.ToDateTime(dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_DATE]).ToString(BaseSystemInfo.DateFormat);
                    customerCodeEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldCUSTOMER].ToString();
                    senderNameEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_MAN].ToString();
                    sendPhoneEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_PHONE].ToString();
                    // Region look-ups take one text of province, city and county joined by
                    // hyphens, for example a-b-c; FillFromTaobaoBill writes the same fields in the
                    // same form.
                    sendAreaLookUp.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_PROVINCE] + "-" + dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_CITY] + "-" + dt.Rows[0][DRARELOR_BILLEntity.FieldSEND_COUNTY];
                    addressEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldLOAD_DEPARTURE].ToString();
                    receiveManEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_MAN].ToString();
                    receivePhoneEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_PHONE].ToString();
                    receiveRegionLookup.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE] + "-" + dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_CITY] + "-" + dt.Rows[0][DRARELOR_BILLEntity.FieldRECEIVE_COUNTY];
                    loadDestinationEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldLOAD_DESTINATION].ToString();
                    goodsNameCombo.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldGOODS_NAME].ToString();
                    feeWeightEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldFEE_WEIGHT].ToString();
                    freightEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldTRAN_FEE].ToString();
                    // The freight field is locked whenever a customer code is present and open
                    // when it is empty.
                    freightEdit.Enabled = string.IsNullOrEmpty(customerCodeEdit.Text);
                    codAmountEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldGOODS_PAYMENT].ToString();
                    freightCollectEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldTOPAYMENT].ToString();
                    returnBillCodeEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldRETURN_BILL_CODE].ToString();
                    takeManEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldTAKE_MAN].ToString();

                    DataTable subdt = (DataTable)BuildSubBills(new string[] { billCodeEdit.Text });
                    if (subdt != null && subdt.Rows.Count > 0)
                    {
                        string temp = string.Empty;
                        // Only sub-bill rows whose parent code equals the current bill are
                        // collected, each followed by a slash, for example S1/S2/.
                        foreach (DataRow dr2 in subdt.Rows)
                        {
                            if (dr2[DRARELOR_BILL_SUBEntity.FieldBILL_CODE].ToString() == billCodeEdit.Text)
                            {
                                temp += dr2[DRARELOR_BILL_SUBEntity.FieldSUB_CODE] + "/";
                            }
                        }
                        if (temp.Length > 0)
                        {
                            pieceCountEdit.Text = (temp.Split('/').Length - 1).ToString(CultureInfo.InvariantCulture);
                            // The trailing slash is removed, so Tag keeps a slash-separated list
                            // and the tooltip shows one sub code per line.
                            temp = temp.Substring(0, temp.Length - 1);
                            pieceCountEdit.Tag = temp;
                            pieceCountEdit.ToolTip = temp.Replace("/", "\r\n");
                        }
                        else
                        {
                            pieceCountEdit.Text = "0";
                            pieceCountEdit.Tag = null;
                            pieceCountEdit.ToolTip = string.Empty;
                        }
                    }
                    else
                    {
                        // A missing or empty sub-bill table gives the same reset state as
                        // ClearInputs: text 0, no Tag and no tooltip.
                        pieceCountEdit.Text = "0";
                        pieceCountEdit.Tag = null;
                        pieceCountEdit.ToolTip = string.Empty;
                    }


                    remarkEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldREMARK].ToString();
                    storePriceEdit.Text = dt.Rows[0][DRARELOR_BILLEntity.FieldSTORE_PRICE].ToString();
                    storePriceEdit.Enabled = CommonValidate.IsStoreBillCode(billCodeEdit.Text, ref startBillCode);

                    //寄件人
                    string[] SendSignPhone = sendPhoneEdit.Tag.ToString().Split('~');
                    // The phone Tag holds patterns separated by ~, and only the first is tested
                    // against the trimmed phone; a match enables the signing box, which is checked
                    // only when the saved send sign type is 1.
                    bool checkbox = Regex.IsMatch(sendPhoneEdit.Text.Trim(), SendSignPhone[0]);
                    firstCheck.Enabled = checkbox;
                    firstCheck.Checked = dt.Rows[0][DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE].ToString() == "1" ? true : false;

                    //收件人
                    string[] RecSignPhone = receivePhoneEdit.Tag.ToString().Split('~');
                    // The first receiver pattern gates both notification boxes together, and each
                    // box is checked only when its saved type is 1.
                    bool checkbox1 = Regex.IsMatch(receivePhoneEdit.Text.Trim(), RecSignPhone[0]);
                    ReceiverCheckEdit.Enabled = checkbox1;
                    SenderCheckEdit.Enabled = checkbox1;
                    ReceiverCheckEdit.Checked = dt.Rows[0][DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE].ToString() == "1" ? true : false;
                    SenderCheckEdit.Checked = dt.Rows[0][DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE].ToString() == "1" ? true : false;

                }
            }
            catch (Exception ex)
            {

                ProcessFormException(this, ex, GetProjectManagerUserId());
            }

        }

        /// <summary>
        /// 根据单号获取淘宝订单给界面赋值
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="isShowGoodsName"></param>
        private void FillFromTaobaoBill(string billCode, bool isShowGoodsName = true)
        {
            // A missing order leaves all inputs unchanged.
            TAB_TAOBAO_BILLEntity dtBill = FetchTaoBaoByBillCode(billCode);
            if (dtBill == null)
            {
                return;
            }
            // Mobile wins over landline; the landline is used only when the mobile is null or
            // empty, and the receiver below follows the same rule.
            if (string.IsNullOrEmpty(dtBill.SENDER_MOBILE))
            {
                sendPhoneEdit.Text = dtBill.SENDER_PHONE;
            }
            else
            {
                sendPhoneEdit.Text = dtBill.SENDER_MOBILE;
            }
            if (isShowGoodsName)
            {
                // When isShowGoodsName is true the goods name is overwritten with a fixed label;
                // passing false keeps what the operator typed.
                goodsNameCombo.Text = "淘宝物品";
            }
            senderNameEdit.Text = dtBill.SENDER_NAME;
            sendAreaLookUp.Text = dtBill.SENDER_PROVINCE + "-" + dtBill.SENDER_CITY + "-" + dtBill.SENDER_DISTRICT;
            receiveRegionLookup.Text = dtBill.RECEIVER_PROVINCE + "-" + dtBill.RECEIVER_CITY + "-" + dtBill.RECEIVER_DISTRICT;
            if (string.IsNullOrEmpty(dtBill.RECEIVER_MOBILE))
            {
                receivePhoneEdit.Text = dtBill.RECEIVER_PHONE;
            }
            else
            {
                receivePhoneEdit.Text = dtBill.RECEIVER_MOBILE;
            }
            // receiveManEdit receives the receiver name here, as it does in LoadBillData, so both
            // loaders put the same value in the same control.
            receiveManEdit.Text = dtBill.RECEIVER_NAME;
            addressEdit.Text = dtBill.SENDER_ADDR;
            loadDestinationEdit.Text = dtBill.RECEIVER_ADDR;
            // Focus moves to the weight field, which the order does not supply.
            feeWeightEdit.Focus();
        }

        private void HandleEnterKey(object sender, KeyEventArgs e)
        {
            // Only Return triggers a save; other keys do nothing here.
            if (e.KeyCode == Keys.Return)
            {
                SaveEnteredBill();
            }
        }

        /// <summary>
        /// 清空界面信息
        /// </summary>
        /// <param name="isAll">是否清空寄件方信息</param>
        private void ClearInputs(bool isAll = true)
        {
            // The send date is always reset to today in BaseSystemInfo.DateFormat, even when the
            // sender block is kept.
            sendDateEdit.Text = DateTime.Now.ToString(BaseSystemInfo.DateFormat);
            // Sender fields survive only when batch entry is checked and isAll is false; for
            // example, ClearInputs(false) with batch on keeps customer, sender name, phone, area
            // and address for the next bill.
            if (!enableBatchCheck.Checked || isAll)
            {
                customerCodeEdit.Text = string.Empty;
                senderNameEdit.Text = string.Empty;
                sendPhoneEdit.Text = string.Empty;
                sendAreaLookUp.Text = string.Empty;
                addressEdit.Text = string.Empty;
            }
            receiveManEdit.Text = string.Empty;
            receivePhoneEdit.Text = string.Empty;
            receiveRegionLookup.Text = string.Empty;
            loadDestinationEdit.Text = string.Empty;
            goodsNameCombo.Text = string.Empty;
            feeWeightEdit.Text = string.Empty;
            freightEdit.Text = string.Empty;
            // Freight is re-enabled here because LoadBillData may have locked it for a customer
            // bill.
            freightEdit.Enabled = true;
            codAmountEdit.Text = string.Empty;
            codAmountEdit.Tag = null;
            freightCollectEdit.Text = string.Empty;
            freightCollectEdit.Tag = null;
            takeManEdit.Text = string.Empty;
            takeManEdit.Tag = null;
            returnBillCodeEdit.Text = string.Empty;
            pieceCountEdit.Enabled = true;
            pieceCountEdit.Text = "0";
            pieceCountEdit.Tag = null;
            pieceCountEdit.ToolTip = string.Empty;
            // The amount stays disabled until LoadBillData checks the next bill code.
            storePriceEdit.Enabled = false;
            storePriceEdit.Text = "0";
            remarkEdit.Text = string.Empty;
            // HandleFormLoad runs last with null event data, so any defaults it sets replace the
            // blanks written above.
            HandleFormLoad(this, null);
        }

        private void OnBillKeyUp(object sender, KeyEventArgs e)
        {
        }

    }
}
