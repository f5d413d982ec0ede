/*
 * Builds a waybill entity, a notice-settings entity and a list of sub-bill entities from the form
 * fields, then either inserts them locally or updates an existing local record. The choice between
 * insert and update depends on billNoEdit.Tag and on whether LocalBillExists finds the bill code.
 * After a successful save the code advances currentIndex through BillTable, sets DATA_STATE to
 * "核对完毕" on the matching rows, and refreshes the progress and count labels. It then loads the row
 * whose RN comes next. currentIndex, BillTable and the labels are form state shared with other
 * members, and the finally block keeps currentIndex below the row count.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterUpdateImageBill : BaseForm
    {
        /// <summary>
        /// Saves the bill currently on screen and moves to the next row, with nothing passed in and
        /// nothing returned; every outcome shows up in the form's labels, focus and message boxes.
        /// </summary>
        private void SubmitBills()
        {
            bool flag = false;
            bool flag2 = false;
            string[] strArray = null;
            string[] strArray2 = null;
            DRARELOR_BILLEntityExtend bile = null;
            DRARELOR_BILL_MESSAGEEntity oldbmessage = null;
            List<DRARELOR_BILL_SUBEntity> subBill = null;
            // These early returns, like the parsing exceptions below, happen before the try block,
            // so the finally that re-enables MainPanel and CheckGroup does not run for them.
            if (BillTable == null)
            {
                return;
            }
            if (BillTable.Rows.Count == 0)
            {
                return;
            }
            if (!this.ValidateBillInput())
            {
                return;
            }
            // The regex pattern is the part of the control's Tag before the first '~'. The two
            // match results decide BL_MESSAGE and which notice options can be set to 1.
            flag = Regex.IsMatch(this.PhoneEdit.Text.Trim(), this.PhoneEdit.Tag.ToString().Split(new char[] { '~' })[0]);
            flag2 = Regex.IsMatch(this.ReceivePhoneEdit.Text.Trim(), this.ReceivePhoneEdit.Tag.ToString().Split(new char[] { '~' })[0]);
            // Expects "province-city-county" text such as "A-B-C", whose parts 0, 1 and 2 are used
            // below. Fewer than three parts throw IndexOutOfRangeException here, outside the try
            // block.
            strArray = this.SenderAreaLookUp.Text.Trim().Split(new char[] { '-' });
            strArray2 = this.ReceiverAreaLookUp.Text.Trim().Split(new char[] { '-' });

            DRARELOR_BILLEntityExtend bille = new DRARELOR_BILLEntityExtend();
            bille.BILL_CODE = (string)ToSqlSafeText(this.billNoEdit.Text.Trim());
            // DateTime.Parse uses the current culture and throws on text it cannot read.
            bille.SEND_DATE = DateTime.Parse(this.BillDate.Text.Trim());
            // The sending site is always the logged-in user's company, not a value taken from the
            // form.
            bille.SEND_SITE = BaseSystemInfo.UserInfo.CompanyName;
            bille.SEND_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
            bille.SEND_PROVINCE = strArray[0];
            bille.SEND_PROVINCE_ID = CommonValidate.GetAreaId(strArray[0], null);
            bille.SEND_CITY = strArray[1];
            bille.SEND_CITY_ID = CommonValidate.GetAreaId(strArray[1], null);
            bille.SEND_COUNTY = strArray[2];
            bille.SEND_COUNTY_ID = CommonValidate.GetAreaId(strArray[2], null);
            bille.SEND_MAN = this.NameEdit.Text.Trim();
            bille.SEND_PHONE = this.PhoneEdit.Text.Trim();
            bille.LOAD_DEPARTURE = this.AddressEdit.Text.Trim();
            // Removes the dashes from the area text and appends the address, cut to 50 characters,
            // so "A-B-C" plus "Road 1" becomes "ABCRoad 1".
            bille.SEND_ADDRESS = this.SenderAreaLookUp.Text.Trim().Replace("-", "") + ((this.AddressEdit.Text.Trim().Length > 50) ? this.AddressEdit.Text.Trim().Substring(0, 50) : this.AddressEdit.Text.Trim());
            bille.LOAD_DESTINATION = this.ReceiverAddressEdit.Text.Trim();
            bille.RECEIVE_PROVINCE = strArray2[0];
            bille.RECEIVE_PROVINCE_ID = CommonValidate.GetAreaId(strArray2[0], null);
            bille.RECEIVE_CITY = strArray2[1];
            bille.RECEIVE_CITY_ID = CommonValidate.GetAreaId(strArray2[1], null);
            bille.RECEIVE_COUNTY = strArray2[2];
            bille.RECEIVE_COUNTY_ID = CommonValidate.GetAreaId(strArray2[2], null);
            bille.RECEIVE_MAN = this.ReceiveManEdit.Text.Trim();
            bille.RECEIVE_PHONE = this.ReceivePhoneEdit.Text.Trim();
            bille.RECEIVE_ADDRESS = this.ReceiverAreaLookUp.Text.Trim().Replace("-", "") + ((this.ReceiverAddressEdit.Text.Trim().Length > 50) ? this.ReceiverAddressEdit.Text.Trim().Substring(0, 50) : this.ReceiverAddressEdit.Text.Trim());
            // Empty amount fields become 0. Any other text goes through Convert.ToDecimal, which
            // throws on non-numeric input.
            bille.TOPAYMENT = string.IsNullOrEmpty(this.paymentAmountEdit.Text.Trim()) ? 0m : Convert.ToDecimal(this.paymentAmountEdit.Text.Trim());
            bille.GOODS_PAYMENT = string.IsNullOrEmpty(this.collectOnDeliveryEdit.Text.Trim()) ? 0m : Convert.ToDecimal(this.collectOnDeliveryEdit.Text.Trim());
            bille.GOODS_NAME = this.goodsTypeCombo.Text.Trim();
            bille.FEE_WEIGHT = string.IsNullOrEmpty(this.feeWeightEdit.Text.Trim()) ? 0m : Convert.ToDecimal(this.feeWeightEdit.Text.Trim());
            bille.TRAN_FEE = string.IsNullOrEmpty(this.freightEdit.Text.Trim()) ? 0m : Convert.ToDecimal(this.freightEdit.Text.Trim());
            // A return bill is flagged as 1 as soon as any return code is typed.
            bille.BL_RETURN_BILL = ((this.returnBillCodeEdit.Text.Trim().Length > 0) ? 1 : 0);
            bille.RETURN_BILL_CODE = this.returnBillCodeEdit.Text.Trim();
            bille.TAKE_MAN = string.IsNullOrEmpty(this.UserSelectEdit.Text.Trim()) ? "" : this.UserSelectEdit.Text.Trim();
            bille.TAKE_MAN_CODE = (this.UserSelectEdit.Tag == null) ? "" : this.UserSelectEdit.Tag.ToString();
            // Set to 1 only when both the sender and the receiver phone match their patterns.
            bille.BL_MESSAGE = flag && flag2 ? 1 : 0;
            bille.CUSTOMER = this.CustomerCodeEdit.Text.Trim();
            bille.STORE_PRICE = string.IsNullOrEmpty(this.declaredValueEdit.Text.Trim()) ? 0m : Convert.ToDecimal(this.declaredValueEdit.Text.Trim());
            // The declared-value flag follows whether that field is empty, so an entered "0" still
            // gives BL_STORE_PRICE 1.
            bille.BL_STORE_PRICE = string.IsNullOrEmpty(this.declaredValueEdit.Text.Trim()) ? 0 : 1;
            // If the text is empty once underscores are removed, the piece count defaults to 1.
            // Otherwise the trimmed text, including any underscores, is converted, so "3" gives 3.
            bille.INER_NUM = string.IsNullOrEmpty(this.pieceCountEdit.Text.Trim().Replace("_", string.Empty)) ? 1 : Convert.ToDecimal(this.pieceCountEdit.Text.Trim());
            bille.ORDER_TYPE = 1;
            bille.REMARK = this.remarkEdit.Text.Trim();
            bille.CREATE_USER_NAME = BaseSystemInfo.UserInfo.RealName;
            bille.CREATE_USER_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.Id);
            bille.CREATE_SITE = BaseSystemInfo.UserInfo.CompanyCode;
            bille.CREATE_SITE_ID = Convert.ToDecimal(BaseSystemInfo.UserInfo.CompanyId);
            bille.CREATE_ON = DateTime.Now;
            bile = bille;

            // PAYMENT_TYPE is derived by CommonValidate from the customer code and the two payment
            // amounts, so it must run after those fields are filled in.
            bile.PAYMENT_TYPE = CommonValidate.BackPayMentType(bile.CUSTOMER, bile.TOPAYMENT, bile.GOODS_PAYMENT);
            DRARELOR_BILL_MESSAGEEntity messagere = new DRARELOR_BILL_MESSAGEEntity();
            messagere.BILL_CODE = (string)ToSqlSafeText(this.billNoEdit.Text.Trim());
            messagere.CREATE_USER_NAME = BaseSystemInfo.UserInfo.RealName;
            messagere.CREATE_SITE = BaseSystemInfo.UserInfo.CompanyName;
            messagere.CREATE_ON = DateTime.Now;
            oldbmessage = messagere;
            // SEND_SIGN_TYPE is 1 only when the sender phone matched and SmsCheck is ticked; in
            // every other case it is 0.
            if (flag)
            {
                if (this.SmsCheck.Checked)
                {
                    oldbmessage.SEND_SIGN_TYPE = 1;
                }
                else
                {
                    oldbmessage.SEND_SIGN_TYPE = 0;
                }
            }
            else
            {
                oldbmessage.SEND_SIGN_TYPE = 0;
            }
            // Both receiver-side options depend on the receiver phone match. When it fails, both
            // are 0 whatever the check boxes show.
            if (flag2)
            {
                if (this.ConfirmCheck.Checked)
                {
                    oldbmessage.DISP_RECEIVE_TYPE = 1;
                }
                else
                {
                    oldbmessage.DISP_RECEIVE_TYPE = 0;
                }
                if (this.AllowUpdateCheck.Checked)
                {
                    oldbmessage.DISP_DISPA_TYPE = 1;
                }
                else
                {
                    oldbmessage.DISP_DISPA_TYPE = 0;
                }
            }
            else
            {
                oldbmessage.DISP_RECEIVE_TYPE = 0;
                oldbmessage.DISP_DISPA_TYPE = 0;
            }

            subBill = new List<DRARELOR_BILL_SUBEntity>();
            //单证条码
            if (this.pieceCountEdit.Tag != null && this.pieceCountEdit.Text != "0")
            {
                // The sub-bill codes sit in the Tag as a '/'-separated string such as "a/b/c".
                // Each piece becomes one entity through BuildSubBill.
                string[] subBillArray = this.pieceCountEdit.Tag.ToString().Split(new char[] { '/' });
                subBill.AddRange(subBillArray.Select(p => this.BuildSubBill(p)));
            }

            try
            {
                bool result;
                // LocalBillExists is looked up once for this bill code and reused by both branches
                // below.
                bool exists = LocalBillExists(bile.BILL_CODE);
                // When billNoEdit.Tag is set, only an update is allowed; if no local record
                // exists, the user is told so and nothing is saved.
                if (this.billNoEdit.Tag != null)
                {
                    if (exists)
                    {
                        // The && short-circuits, so the message entity is only updated when the
                        // bill update succeeds.
                        result = UpdateBillEntity(bile) && UpdateBillMessageEntity(oldbmessage);
                        // currentIndex advances even if the update failed. The label shows the
                        // next position, or the last one at the end: with 5 rows, 2 becomes 3 and
                        // shows "4/5", while 4 becomes 5 and shows "5/5".
                        currentIndex++;
                        int index = currentIndex + 1;
                        if (currentIndex == BillTable.Rows.Count)
                        {
                            index = currentIndex;
                        }
                        this.progressLabel.Text = string.Format("{0}/{1}", index, BillTable.Rows.Count);
                        if (result && this.updateTable(bile) > 0)
                        {
                            // The filter string is built from the bill code, and each returned
                            // row's code is compared again before it is marked.
                            foreach (DataRow current in BillTable.Select("BILL_CODE='" + bile.BILL_CODE.ToString() + "'"))
                            {
                                if (current["BILL_CODE"].ToString() == bile.BILL_CODE.ToString())
                                {
                                    current["DATA_STATE"] = "核对完毕";
                                }
                            }
                        }
                        // When sub-bills exist, the sub-bill update's outcome is combined with
                        // result, so the success check after the branches sees both.
                        if (subBill.Any())
                        {
                            result = result && CommonValidate.UpdateSubBill(subBill);
                        }
                    }
                    else
                    {
                        ShowMessageBox(string.Format("本地不存在{0}运单号记录", bile.BILL_CODE), AppMessage.MSG0000);
                        // This return still passes through the finally block.
                        return;
                    }
                }
                else if (exists)
                {
                    // Same update path as above, taken when no Tag is set but the bill already
                    // exists locally.
                    result = UpdateBillEntity(bile) && UpdateBillMessageEntity(oldbmessage);
                    currentIndex++;
                    int index = currentIndex + 1;
                    if (currentIndex == BillTable.Rows.Count)
                    {
                        index = currentIndex;
                    }
                    this.progressLabel.Text = string.Format("{0}/{1}", index, BillTable.Rows.Count);
                    if (result && this.updateTable(bile) > 0)
                    {
                        foreach (DataRow current in BillTable.Select("BILL_CODE='" + bile.BILL_CODE.ToString() + "'"))
                        {
                            if (current["BILL_CODE"].ToString() == bile.BILL_CODE.ToString())
                            {
                                current["DATA_STATE"] = "核对完毕";
                            }
                        }
                    }
                    if (subBill.Any())
                    {
                        result = result && CommonValidate.UpdateSubBill(subBill);
                    }
                }
                else
                {
                    // Only here is a new record written, together with its message and sub-bills.
                    // Only this path changes the recorded and unrecorded counters.
                    result = CommonValidate.AddLocalBill(bile, oldbmessage, subBill);
                    if (result)
                    {
                        // The recorded count goes up by one and the unrecorded count becomes rows
                        // minus recorded: with 10 rows and 3 recorded, this gives 4 and 6.
                        this.RecordedCountLabel.Text = (int.Parse(this.RecordedCountLabel.Text) + 1).ToString(CultureInfo.InvariantCulture);
                        this.UnrecordedCountLabel.Text = (BillTable.Rows.Count - int.Parse(this.RecordedCountLabel.Text)).ToString(CultureInfo.InvariantCulture);
                        currentIndex++;
                        int index = currentIndex + 1;
                        if (currentIndex == BillTable.Rows.Count)
                        {
                            index = currentIndex;
                        }
                        this.progressLabel.Text = string.Format("{0}/{1}", index, BillTable.Rows.Count);
                        if (this.updateTable(bile) > 0)
                        {
                            foreach (DataRow current in BillTable.Select("BILL_CODE='" + bile.BILL_CODE.ToString() + "'"))
                            {
                                if (current["BILL_CODE"].ToString() == bile.BILL_CODE.ToString())
                                {
                                    current["DATA_STATE"] = "核对完毕";
                                }
                            }
                        }
                    }
                }
                if (result)
                {
                    // With a customer code, the fields are cleared with ClearBillFields(false) and
                    // focus goes to ReceiveManEdit. Without one, nothing is cleared and focus goes to
                    // NameEdit.
                    if (!string.IsNullOrEmpty(bile.CUSTOMER))
                    {
                        this.ClearBillFields(false);
                        this.ReceiveManEdit.Focus();
                    }
                    else
                    {
                        this.NameEdit.Focus();
                    }
                    // At or past the end of the table, Next is disabled. NextPage stays enabled
                    // unless the table has a single row, and OnQueryClick is called before returning.
                    if (currentIndex >= BillTable.Rows.Count)
                    {
                        if (BillTable.Rows.Count == 1)
                        {
                            this.NextPageLabel.Enabled = false;
                            this.NextLabel.Enabled = false;
                            this.OnQueryClick(this, null);
                            return;
                        }
                        this.NextPageLabel.Enabled = true;
                        this.NextLabel.Enabled = false;
                        this.OnQueryClick(this, null);
                        return;
                    }
                    this.NextPageLabel.Enabled = true;
                    this.NextLabel.Enabled = true;
                    if (currentIndex < BillTable.Rows.Count)
                    {
                        int tempRn = currentIndex + 1;
                        // RN is treated as one-based, so after the increment currentIndex is the
                        // zero-based position of the row to load next. For example, 0 becomes 1
                        // and the row with RN 2 is loaded.
                        DataRow[] nextRows = BillTable.Rows.Cast<DataRow>().Where(dr => Convert.ToInt32(dr["RN"]) == tempRn).ToArray();
                        if (nextRows.Length == 0)
                        {
                            // When no row has the expected RN, the counters are set from
                            // currentIndex: 7 rows with currentIndex 3 give 2 recorded and 5
                            // unrecorded.
                            this.RecordedCountLabel.Text = (currentIndex - 1).ToString(CultureInfo.InvariantCulture);
                            this.UnrecordedCountLabel.Text = (BillTable.Rows.Count - currentIndex + 1).ToString(CultureInfo.InvariantCulture);
                            return;
                        }
                        // The next row is loaded with its own local-existence flag, so the form
                        // knows whether that row is an update.
                        this.LoadBillDetails(nextRows[0], LocalBillExists(nextRows[0]["BILL_CODE"].ToString()));
                    }
                    if (currentIndex > BillTable.Rows.Count)
                    {
                        currentIndex = BillTable.Rows.Count;
                        DataRow[] lastRows = BillTable.Rows.Cast<DataRow>().Where(dr => Convert.ToInt32(dr["RN"]) == currentIndex).ToArray();
                        if (lastRows.Length != 0)
                        {
                            this.LoadBillDetails(lastRows[0], true);
                        }
                        this.RecordedCountLabel.Text = BillTable.Rows.Count.ToString(CultureInfo.InvariantCulture);
                        this.UnrecordedCountLabel.Text = (BillTable.Rows.Count - currentIndex).ToString(CultureInfo.InvariantCulture);
                        if (this.UnrecordedCountLabel.Text == "0")
                        {
                            this.ClearBillFields(true);
                            ShowMessageBox("已全部录单完成，请提交服务器", AppMessage.MSG0000);
                        }
                    }
                    if (currentIndex == BillTable.Rows.Count)
                    {
                        this.NextPageLabel.Enabled = true;
                        this.NextLabel.Enabled = false;
                    }
                    // When the row just loaded is the last one, for example currentIndex 4 of 5
                    // rows, Next is disabled and only NextPage stays usable.
                    if (currentIndex + 1 == BillTable.Rows.Count)
                    {
                        this.NextPageLabel.Enabled = true;
                        this.NextLabel.Enabled = false;
                    }
                }
                else
                {
                    // A false result shows "录单失败" and leaves currentIndex as already advanced.
                    ShowMessageBox("录单失败", AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the try are shown and logged here and do not reach the
                // caller.
                ShowMessageBox("录单失败，存在错误信息", AppMessage.MSG0000);
                LogException(ex);
            }
            finally
            {
                // These panels are re-enabled on every exit from the try block, including the
                // early return for a missing local record.
                this.MainPanel.Enabled = true;
                this.CheckGroup.Enabled = true;
                // Clamps currentIndex to the last row's position: with 5 rows, 5 becomes 4.
                if (currentIndex >= BillTable.Rows.Count)
                {
                    currentIndex = BillTable.Rows.Count - 1;
                }
            }
        }
    }
}
