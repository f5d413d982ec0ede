/*
 * Saves the bill typed into the image re-entry form to local storage, then moves the form on to
 * the next row of the loaded bill table; it also lets the user pick a signing user. SaveBillEntry
 * reads the form controls into a bill entity, a message entity and a list of sub-parcel entities.
 * It adds a new local bill when BillNo.Tag is null and updates an existing one otherwise, refusing
 * when the local existence check disagrees. On success it raises RequiredBillCount, loads the row
 * whose RN is the next number, and calls SubmitBills once the count reaches the table's row count.
 * The picker button and Alt+Down both open FrmUserSelect, whose chosen name and id land in
 * RemarkEdit's Text and Tag; SaveBillEntry later saves them as IDENTIFY_CODE and IDENTIFY_USER.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DotNet.WinForm;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DotNet.Model;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 图片补录运单
    /// </summary>
    public partial class FrmEnterImageBill : BaseForm
    {
        #region 窗体加载
     
        /// <summary>
        /// 保存数据
        /// </summary>
        private void SaveBillEntry()
        {
            // Nothing is saved unless a bill table is loaded and has rows, because the progress
            // logic below compares RequiredBillCount with billTable.Rows.Count.
            if (billTable == null)
            {
                return;
            }
            if (billTable.Rows.Count == 0)
            {
                return;
            }
            // When validation fails, the method stops before any entity is built, so no storage
            // call is made.
            if (!ValidateInput())
            {
                return;
            }
            // The Tag holds "rule~...", and the trimmed text is matched against the rule before the
            // first '~'. If either field matches its rule, the related sign and payment flags below
            // are kept; otherwise they are forced to 0. A null Tag throws here.
            bool isSameReceipt = System.Text.RegularExpressions.Regex.IsMatch(ReceiptNo.Text.Trim(), ReceiptNo.Tag.ToString().Split('~')[0]);
            bool isSamePriceRule = System.Text.RegularExpressions.Regex.IsMatch(PriceRule.Text.Trim(), PriceRule.Tag.ToString().Split('~')[0]);
            // Region text is split on '-' and parts 0 to 2 are read below as province, city and
            // county, so text with fewer than two dashes throws IndexOutOfRangeException; this
            // happens before the try block, so the handler below does not catch it.
            string[] sendCatid = LookUpSenderRegion.Text.Trim().Split('-');
            string[] receiveCatids = LookUpReceiverRegion.Text.Trim().Split('-');

            DRARELOR_BILLEntityExtend entity = new DRARELOR_BILLEntityExtend();
            entity.BILL_CODE = StringUtils.GetDBString(BillNo.Text);
            entity.SEND_TIME = DateTimeUtils.StringToDateTime(BillDateEdit.Text.Trim());
            entity.NET_USER_CODE = GetCurrUser().UserName;
            entity.SEND_USER = Convert.ToDecimal(GetCurrUser().Id);
            entity.SEND_PROV = sendCatid[0];
            entity.SEND_POINT_ID = CommonValidate.GetAreaId(sendCatid[0], null);
            entity.SEND_CITY = sendCatid[1];
            entity.SEND_CITY_ID = CommonValidate.GetAreaId(sendCatid[1], null);
            entity.SEND_ADDR = sendCatid[2];
            entity.SEND_COUNTY_ID = CommonValidate.GetAreaId(sendCatid[2], null);
            entity.SEND_COMP = SenderName.Text.Trim();
            entity.SEND_MOBILE = ReceiptNo.Text.Trim();
            entity.SEND_ADDRESS = SenderAddress.Text.Trim();
            // The full address is the region text with its dashes removed, followed by at most the
            // first 50 characters of the street address; for example "A-B-C" and a 60-character
            // address give "ABC" plus that address's first 50 characters.
            entity.SEND_FULL_ADDRESS = string.Concat(LookUpSenderRegion.Text.Trim().Replace("-", ""), SenderAddress.Text.Trim().Length > 50 ? SenderAddress.Text.Trim().Substring(0, 50) : SenderAddress.Text.Trim());
            entity.RECE_ADDRESS = ReceiverAddress.Text.Trim();
            entity.RECE_PROV = receiveCatids[0];
            entity.RECE_POINT_ID = CommonValidate.GetAreaId(receiveCatids[0], null);
            entity.RECE_CITY = receiveCatids[1];
            entity.RECE_CITY_ID = CommonValidate.GetAreaId(receiveCatids[1], null);
            entity.RECE_ADDR = receiveCatids[2];
            entity.RECE_COUNTY_ID = CommonValidate.GetAreaId(receiveCatids[2], null);
            entity.RECE_COMP = GoodsNameEdit.Text.Trim();
            entity.RECE_MOBILE = PriceRule.Text.Trim();
            entity.RECE_FULL_ADDRESS = string.Concat(LookUpReceiverRegion.Text.Trim().Replace("-", ""), ReceiverAddress.Text.Trim().Length > 50 ? ReceiverAddress.Text.Trim().Substring(0, 50) : ReceiverAddress.Text.Trim());
            // An empty fee field is stored as 0; non-numeric text makes Convert.ToDecimal throw
            // FormatException, which is also outside the try block.
            entity.TOPAYMENT = string.IsNullOrEmpty(TextCollectionFee.Text.Trim()) ? 0 : Convert.ToDecimal(TextCollectionFee.Text.Trim());
            entity.GOODS_PAYMENT = string.IsNullOrEmpty(GoodsPaymentEdit.Text.Trim()) ? 0 : Convert.ToDecimal(GoodsPaymentEdit.Text.Trim());
            entity.FORCE_INSURED_TYPE = statusComboBox.Text.Trim();
            entity.FEE_WEIGHT = string.IsNullOrEmpty(WeightFeeEdit.Text.Trim()) ? 0 : Convert.ToDecimal(WeightFeeEdit.Text.Trim());
            entity.TRAN_FEE = string.IsNullOrEmpty(TransitFeeEdit.Text.Trim()) ? 0 : Convert.ToDecimal(TransitFeeEdit.Text.Trim());
            // The return-bill flag is 1 whenever InsuredValue holds any text, and that text is
            // kept as the return-bill number.
            entity.BL_RETURN_BILL = Convert.ToDecimal(InsuredValue.Text.Trim().Length > 0 ? 1 : 0);
            entity.BL_RETURN_BILL_NUMBER = InsuredValue.Text.Trim();
            entity.IDENTIFY_CODE = string.IsNullOrEmpty(RemarkEdit.Text.Trim()) ? "" : RemarkEdit.Text.Trim();
            entity.IDENTIFY_USER = (RemarkEdit.Tag == null ? "" : RemarkEdit.Tag.ToString()); 
            // BL_MESSAGE is 1 only when both the receipt field and the price-rule field match
            // their Tag patterns.
            entity.BL_MESSAGE = Convert.ToDecimal((isSameReceipt & isSamePriceRule) ? 1 : 0);
            entity.BL_INSURE_PRICE = customerCodeEdit.Text.Trim();
            entity.STORE_PRICE = string.IsNullOrEmpty(ReceiverPhone.Text.Trim()) ? 0 : Convert.ToDecimal(ReceiverPhone.Text.Trim());
            // ReceiverPhone drives both the store price amount and its flag: an empty field gives
            // 0 and 0, while any text gives the converted amount and flag 1.
            entity.BL_STORE_PRICE = Convert.ToDecimal(string.IsNullOrEmpty(ReceiverPhone.Text.Trim()) ? 0 : 1);
            // The count defaults to 1 when the text is empty once underscores are removed, so
            // "___" gives 1; otherwise the trimmed text, underscores included, is converted.
            entity.INER_NUM = string.IsNullOrEmpty(InnerNumEdit.Text.Trim().Replace("_", string.Empty)) ? 1 : Convert.ToDecimal(InnerNumEdit.Text.Trim());
            entity.DISP_BARCODE = ProductCodeEdit.Text.Trim();
            entity.DISP_NOTE = GetCurrUser().CompanyName;
            entity.DISP_ORG = Convert.ToDecimal(GetCurrUser().CompanyId);
            entity.DISP_INPUT = GetCurrUser().DepartmentId;
            entity.OP_USER = Convert.ToDecimal(GetCurrUser().Id);
            entity.CREATE_DATE = DateTime.Now;
            // BackPayMentType receives the entity's current PAYMENT_TYPE, which this method has
            // not set, together with the two amounts. Its result later decides how the form is
            // cleared after a successful save.
            entity.PAYMENT_TYPE = CommonValidate.BackPayMentType(entity.PAYMENT_TYPE, entity.TOPAYMENT, entity.GOODS_PAYMENT);

            DRARELOR_BILL_MESSAGEEntity msg = new DRARELOR_BILL_MESSAGEEntity();
            msg.BILL_CODE = StringUtils.GetDBString(BillNo.Text.Trim());
            msg.DISP_ORG_NAME = GetCurrUser().CompanyName;
            msg.NET_USER_CODE = GetCurrUser().UserName;
            msg.CREATE_DATE = DateTime.Now;
            // The sender sign checkbox takes effect only when the receipt field matched its
            // pattern; otherwise the stored type is 0 whatever the checkbox shows.
            if (isSameReceipt)
            {
                msg.SEND_SIGN_TYPE = Convert.ToDecimal(SendSignCheck.Checked ? 1 : 0);
            }
            else
            {
                msg.SEND_SIGN_TYPE = 0;
            }
            if (isSamePriceRule)
            {
                msg.DISP_RECEIVE_TYPE = Convert.ToDecimal(CheckCollectPayment.Checked ? 1 : 0);
                msg.DISP_DISPA_TYPE = Convert.ToDecimal(CheckPrintLabel.Checked ? 1 : 0);
            }
            else
            {
                msg.DISP_RECEIVE_TYPE = 0;
                msg.DISP_DISPA_TYPE = 0;
            }

            List<DRARELOR_BILL_SUBEntity> list = new List<DRARELOR_BILL_SUBEntity>();
            // Sub-parcels come from InnerNumEdit.Tag split on '/', one entity per part. None are
            // built when the Tag is null or the text is exactly "0".
            if (InnerNumEdit.Tag != null && InnerNumEdit.Text != "0")
            {
                string[] agents = InnerNumEdit.Tag.ToString().Split('/');
                list.AddRange(from l in agents select CommonValidate.GetSubEntity(l));
            }
            try
            {
                // Existence is checked once, and the same answer guards both the add path and the
                // update path.
                bool blExist = CommonValidate.CheckServerOrLocalBillExist(entity.BILL_CODE);
                bool result;
                // A null BillNo.Tag marks a new entry, which is refused if the bill already
                // exists. A non-null Tag marks an edit, which is refused if the bill is missing.
                if (BillNo.Tag == null)//不存在，可以录单
                {
                    if (blExist)
                    {
                        DotNet.Utilities.MessageBox.Show(string.Format("本地已存在{0}运单号记录，不允许重复录单", entity.BILL_CODE), AppMessage.MSG0000);
                        return;
                    }
                    else
                    {
                        result = CommonValidate.AddLocalBill(entity, msg, list);
                    }
                }
                else
                {
                    if (!blExist)
                    {
                        DotNet.Utilities.MessageBox.Show(string.Format("本地不存在{0}运单号记录", entity.BILL_CODE), AppMessage.MSG0000);
                        return;
                    }
                    else //更新运单信息
                    {
                        // When sub-parcels exist, their update result is combined with the bill
                        // and message result.
                        result = CommonValidate.UpdateLocalBill(entity) && CommonValidate.UpdateBillMessage(msg);
                        // UpdateSubBill is called before result is read, so it runs even when the
                        // bill update failed. In the line above, && skips UpdateBillMessage when
                        // UpdateLocalBill returns false.
                        if (list.Any()) result = CommonValidate.UpdateSubBill(list) && result;//修改子单信息
                    }
                }
                if (result)
                {
                    // A non-empty payment type moves focus to the goods name. An empty one clears
                    // everything, refills the form through FillTaobaoBill with the current bill
                    // number and the auto-print setting, and focuses the sender name.
                    if (!string.IsNullOrEmpty(entity.PAYMENT_TYPE))
                    {
                        ClearInputs(false);
                        GoodsNameEdit.Focus();
                    }
                    else
                    {
                        ClearInputs(true);
                        FillTaobaoBill(BillNo.Text, AutoPrintCheck.Checked);
                        SenderName.Focus();
                    }

                    // RequiredBillCount counts the bills saved so far. Reaching the row count
                    // updates the labels and calls SubmitBills with this form as sender and null
                    // event arguments.
                    RequiredBillCount += 1;
                    if (RequiredBillCount >= billTable.Rows.Count)
                    {
                        UpdateProgressLabels(RequiredBillCount.ToString(), "0", RequiredBillCount.ToString(), billTable.Rows.Count.ToString());
                        this.ReadyLabel.Visible = true;
                        this.PendingLabel.Visible = false;
                        this.SubmitBills(this, null);
                    }
                    else
                    {
                        this.ReadyLabel.Visible = true;
                        this.PendingLabel.Visible = true;
                        if (RequiredBillCount < billTable.Rows.Count)
                        {
                            // The next bill is found by its RN column equal to the count plus one,
                            // so RN is expected to be 1-based and consecutive; for example, after
                            // the third save the count is 3 and RN 4 is loaded.
                            int tempRn = RequiredBillCount + 1;
                            DataRow[] dr = billTable.Rows.Cast<DataRow>().Where(p => StringUtils.GetDBInt(p["RN"]) == tempRn).ToArray();
                            // When no row has that RN, only the labels are updated before
                            // returning; the finally block still runs.
                            if (dr.Length == 0)
                            {
                                this.CurrentIndexLabel.Text = (RequiredBillCount - 1).ToString();
                                this.LabelUnrecordedCount.Text = (billTable.Rows.Count - RequiredBillCount + 1).ToString();
                                return;
                            }

                            // A next row not yet stored locally is loaded with false and the
                            // counters are updated. A row that already exists is loaded with true
                            // and the labels are left as they were.
                            bool bool0 = CommonValidate.CheckServerOrLocalBillExist(dr[0]["BILL_CODE"].ToString());
                            if (!bool0)
                            {
                                LoadBillDetails(dr[0], false);
                                this.CurrentIndexLabel.Text = (tempRn - 1).ToString();
                                this.LabelUnrecordedCount.Text = (billTable.Rows.Count - RequiredBillCount).ToString();
                            }
                            else
                            {
                                LoadBillDetails(dr[0], true);
                            }

                        }
                        // When the count has passed the row count it is clamped to it, the row
                        // with that RN is shown, and once no bills remain the inputs are cleared
                        // and the user is asked to submit to the server.
                        if (RequiredBillCount > billTable.Rows.Count)
                        {
                            RequiredBillCount = billTable.Rows.Count;
                            DataRow[] dr1 = billTable.Rows.Cast<DataRow>().Where(dr => StringUtils.GetDBInt(dr["RN"]) == RequiredBillCount).ToArray();
                            if (dr1.Any())
                            {
                                LoadBillDetails(dr1[0], true);
                            }
                            this.CurrentIndexLabel.Text = billTable.Rows.Count.ToString();
                            this.LabelUnrecordedCount.Text = (billTable.Rows.Count - RequiredBillCount).ToString();
                            if (this.LabelUnrecordedCount.Text == "0")
                            {
                                ClearInputs(true);
                                DotNet.Utilities.MessageBox.Show("已全部录单完成，请提交服务器", AppMessage.MSG0000);
                            }
                        }
                        if (RequiredBillCount == billTable.Rows.Count)
                        {
                            this.ReadyLabel.Visible = true;
                            this.PendingLabel.Visible = false;
                        }
                        // The sender region is reset to EmptyRegionText after every successful
                        // save that does not submit all bills.
                        this.LookUpSenderRegion.Text = EmptyRegionText;
                    }//End of else    
                }
                else
                {
                    // A false result from the add or update leaves the count and the inputs
                    // unchanged, so the same bill can be retried.
                    DotNet.Utilities.MessageBox.Show("录单失败", AppMessage.MSG0000);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the storage calls and the navigation are reported to the user
                // and written to both the text log and the system log.
                DotNet.Utilities.MessageBox.Show("录单失败，存在错误信息", AppMessage.MSG0000);
                LogTextHelper.Error(ex);
                SysLogHelper.WriteLog(this, ex, "图片补录查询");
            }
            finally
            {
                // The input panel and check group are shown again whatever happened. Progress
                // shows the next number over the total, so a count of 2 with 5 rows gives "3/5";
                // once count plus one exceeds the total, the label keeps its last text.
                this.InputPanel.Visible = true;
                this.checkGroup.Visible = true;
                int tempRn = RequiredBillCount + 1;
                if (tempRn <= billTable.Rows.Count)
                {
                    this.progressLabel.Text = string.Format("{0}/{1}", (tempRn), billTable.Rows.Count);
                }
            }
        }
        #endregion

        #region 签收人员
        /// <summary>
        /// 弹出签收人员选择窗口
        /// </summary>
        private void OnSelectButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Buttons without a Tag are ignored. The Tag is compared, ignoring case, with "Select"
            // and "Delete", and any other value does nothing.
            if (e.Button.Tag == null)
            {
                return;
            }
            if (e.Button.Tag.ToString().Equals("Select", StringComparison.OrdinalIgnoreCase))
            {
                this.ShowUserSelect(null, GetCurrUser().DepartmentId, null);
            }
            else if (e.Button.Tag.ToString().Equals("Delete", StringComparison.OrdinalIgnoreCase))
            {
                // Clearing both Text and Tag makes the next save store empty IDENTIFY_CODE and
                // IDENTIFY_USER values.
                this.RemarkEdit.Text = string.Empty;
                this.RemarkEdit.Tag = null;
            }
        }
        /// <summary>
        /// 签收人员选择窗口
        /// </summary>
        public DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId)
        {
            // The picker is created by name and namespace through LoadForm and cast, then set up
            // for single selection, with the current user's department as staff id.
            DotNet.WinForm.FrmUserSelect frmUserSelect = (DotNet.WinForm.FrmUserSelect)LoadForm("FrmUserSelect", "DotNet.WinForm");
            frmUserSelect.SelectMode = false;
            frmUserSelect.IsShor = false;
            frmUserSelect.MultiSelect = false;
            frmUserSelect.UserId = userIds;
            frmUserSelect.OrganizeId = organizeId;
            frmUserSelect.RoleId = roleId;
            frmUserSelect.StaffId = GetCurrUser().DepartmentId;
            // Only OK copies the chosen user's name and id into RemarkEdit. Any other dialog
            // result leaves RemarkEdit unchanged and returns Cancel.
            if (frmUserSelect.ShowDialog() == DialogResult.OK)
            {
                this.RemarkEdit.Text = frmUserSelect.UserName;//返回选中人员名称
                this.RemarkEdit.Tag = frmUserSelect.SelectedId;
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }
        /// <summary>
        /// 签收人员扫描
        /// </summary>
        private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Alt+Down opens the picker; all other keys are left to the control's normal
            // handling.
            if (e.KeyCode == System.Windows.Forms.Keys.Down && e.Modifiers == System.Windows.Forms.Keys.Alt)
            {
                this.ShowUserSelect(null, GetCurrUser().DepartmentId, null);
            }
        }
        #endregion
    }
}
