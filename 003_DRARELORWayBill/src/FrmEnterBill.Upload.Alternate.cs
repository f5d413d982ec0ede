/*
 * Uploads locally entered waybills from the grid to the server when the upload bar item is
 * clicked, doing all of the work on the calling thread. It takes the checked rows, or every row
 * when none are checked, and shows their totals for confirmation. It stops the whole run if any
 * bill breaks a payment limit or a collection-area rule. Bills that SignBill reports as signed are
 * dropped and listed as errors; the rest are built into entities and sent through
 * UploadBill.Upload, whose result is handled as full, zero or partial acceptance. Accepted bills
 * then get SMS push records and sub-bill increments and are removed from DRARELOR_BILLCache, and
 * ToDecimalOrZero supplies the empty-as-zero conversion used by the limit check.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DotNet.Utilities;
using DotNet.WinForm;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WayBillSupport;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DrarelorBillUpload;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 录单
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Click handler for the upload item. The guards run in order: an empty grid returns at
        /// once, before any login check, selection or server call.
        /// </summary>
        private void UploadBillsItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (BillGridView.RowCount == 0)
            {
                XtraMessageBox.Show("请先添加运单记录，保存本地，然后点击上传", AppMessage.MSG0000);
                return;
            }
            // An empty user Id hides a visible frmMessage and shows the log-on form modally; there
            // is no return, so the handler carries on with selection once that dialog closes.
            if (string.IsNullOrEmpty(BaseSystemInfo.UserInfo.Id))
            {
                XtraMessageBox.Show("登录超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (CacheManager.frmMessage != null && CacheManager.frmMessage.Visible)
                {
                    CacheManager.frmMessage.Visible = false;
                }
                CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog(this);
            }

            // A row counts as selected only if its "Check" cell text parses as true through
            // bool.TryParse, which ignores case, so "True" and "true" both select it while an
            // empty or other text leaves it out; codes are collected in grid order.
            List<string> checkedBillCodes = new List<string>();
            for (int rowIndex = 0; rowIndex < BillGridView.RowCount; rowIndex++)
            {
                object check = BillGridView.GetRowCellValue(rowIndex, "Check");
                if (check == null)
                {
                    continue;
                }
                bool isChecked;
                bool.TryParse(check.ToString(), out isChecked);
                if (isChecked)
                {
                    checkedBillCodes.Add(BillGridView.GetRowCellValue(rowIndex, DRARELOR_BILLEntity.FieldBILL_CODE).ToString());
                }
            }

            DataTable dataTable;
            // With at least one checked row, the bill table is read for just those codes before
            // the dialog, and the totals and record count shown describe only that subset.
            if (checkedBillCodes.Count != 0)
            {
                dataTable = UploadBillRe.ResDataTable(checkedBillCodes.ToArray());
                decimal totalWeight = LocalBillBLL.GetTotalWeight(checkedBillCodes.ToArray());
                decimal totalPayment = LocalBillBLL.GetTotalPayment(checkedBillCodes.ToArray());
                int pieceCount = LocalBillBLL.GetPieceCount(dataTable);
                FrmMessageBoxEnterBill messageBoxForm = new FrmMessageBoxEnterBill();
                // titleValues is a form-level field that wraps the dialog's frmTitleValues, so
                // SetValues can fill in pieces, payment, weight and record count, in that argument
                // order, before the dialog opens; answering No ends the handler.
                titleValues = new FormTitleValues(messageBoxForm.frmTitleValues);
                titleValues.SetValues(pieceCount, totalPayment, totalWeight, dataTable.Rows.Count);
                // The totals dialog is disposed on both paths.
                if (messageBoxForm.ShowDialog() == DialogResult.No)
                {
                    messageBoxForm.Dispose();
                    return;
                }
                messageBoxForm.Dispose();
            }
            else
            {
                // With nothing checked, the totals are requested with null instead of a code list,
                // the piece count comes from the grid's own DataView and the record count is the
                // grid row count; the bill table is read only after the user confirms.
                decimal totalWeight = LocalBillBLL.GetTotalWeight(null);
                decimal totalPayment = LocalBillBLL.GetTotalPayment(null);
                // The cast requires the grid's DataSource to be a DataView; any other kind of
                // source throws InvalidCastException here.
                int pieceCount = LocalBillBLL.GetPieceCount((DataView)BillGridView.DataSource);
                FrmMessageBoxEnterBill messageBoxForm = new FrmMessageBoxEnterBill();
                titleValues = new FormTitleValues(messageBoxForm.frmTitleValues);
                titleValues.SetValues(pieceCount, totalPayment, totalWeight, BillGridView.RowCount);
                if (messageBoxForm.ShowDialog() == DialogResult.No)
                {
                    return;
                }
                messageBoxForm.Dispose();
                dataTable = UploadBillRe.ResDataTable(null);
            }

            // Validation covers every row before anything is uploaded and returns at the first
            // offending bill, naming its code, so one bad bill blocks the whole upload and later
            // bills are not checked.
            foreach (DataRow row in dataTable.Rows)
            {
                // A bill may carry either a collection amount or a to-pay amount, not both. On its
                // own, to-pay may not exceed 5000 and collection may not exceed 10000. For
                // example, GOODS_PAYMENT 200 with TOPAYMENT 50 is rejected, and so is TOPAYMENT
                // 5000.01. Empty cells count as zero here, as in the next step.
                if ((ToDecimalOrZero(row["GOODS_PAYMENT"]) != decimal.Zero && ToDecimalOrZero(row["TOPAYMENT"]) != decimal.Zero)
                    || ToDecimalOrZero(row["TOPAYMENT"]) > 5000
                    || ToDecimalOrZero(row["GOODS_PAYMENT"]) > 10000)
                {
                    string billCode = row["BILL_CODE"].ToString();
                    XtraMessageBox.Show("运单号：" + billCode + "\r\n到付款或代收款超出最大值，请仔细核对后上传", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                decimal goodsPayment = string.IsNullOrEmpty(row["GOODS_PAYMENT"].ToString()) ? decimal.Zero : decimal.Parse(row["GOODS_PAYMENT"].ToString());
                // Only a positive collection amount triggers the area lookup; zero or negative
                // amounts skip it.
                if (goodsPayment > decimal.Zero)
                {
                    // The receiver address is joined as province, city and county with hyphens and
                    // checked against the area list from CommonValidate.GetArea(true); a flag of
                    // "1" rejects the bill because the message says that receiving area may not
                    // take collection payments, while null or any other value lets it pass.
                    string collectionFlag = CommonValidate.GetCollectionFlag(CommonValidate.GetArea(true), string.Concat(row["RECEIVE_PROVINCE"].ToString(), "-", row["RECEIVE_CITY"].ToString(), "-", row["RECEIVE_COUNTY"].ToString()));
                    if (collectionFlag != null && collectionFlag == "1")
                    {
                        string billCode = row["BILL_CODE"].ToString();
                        XtraMessageBox.Show("运单号：" + billCode + "\r\n收件区域不允许录入代收货款，请仔细核对后上传", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }

            // The import item is disabled just before the try block and re-enabled in its finally
            // block, so it comes back after the upload work whether that work succeeds or throws.
            ImportBarItem.Enabled = false;

            try
            {
                // The wait form opens only if it is not already showing. The one-second sleep and
                // DoEvents run on the calling thread; DoEvents processes pending window messages
                // so the form can paint before the blocking server calls begin.
                if (!LoadingSplash.IsSplashFormVisible)
                {
                    LoadingSplash.ShowWaitForm();
                }
                Thread.Sleep(1000);
                Application.DoEvents();

                LoadingSplash.SetWaitFormCaption("请稍后");
                LoadingSplash.SetWaitFormDescription($"正在检查单号是否签收...");
                List<DRARELOR_BILLEntityExtend> drarelor_BILLEntities = new List<DRARELOR_BILLEntityExtend>();
                List<SmsPushEntity> pushEntities = new List<SmsPushEntity>();


                // applicationErrorInfos collects only signed-bill errors and is copied into
                // whichever list gets displayed; errorInfoList is the list shown on the
                // full-success and no-unsigned-bills paths.
                List<ApplicationErrorInfo> errorInfoList = new List<ApplicationErrorInfo>();
                List<ApplicationErrorInfo> applicationErrorInfos = new List<ApplicationErrorInfo>();

                //检查单号签收
                int count = 0;
                // Codes are gathered in table row order, and this list later decides which rows
                // become entities, so its positions must keep matching the positions used by the
                // batch windows below.
                List<string> billCodeList = new List<string>();
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    billCodeList.Add(dataTable.Rows[i]["BILL_CODE"].ToString());
                }

                // Signed-status lookups go in batches of 200 codes. For example, 450 codes give
                // Math.Ceiling(2.25) = 3 batches covering positions 0-199, 200-399 and 400-449;
                // 200 or fewer codes, including none, take the single-call branch below.
                double Times = Math.Ceiling(billCodeList.Count / 200.0);
                if (Times > 1)
                {
                    for (int i = 0; i < Times; i++)
                    {
                        // Each batch returns signed codes as rows with a "billcode" column; a null
                        // or empty result adds nothing for that batch.
                        DataTable SignBill = DRARELOR.WayBill.Utilities.SignBill.IsSignBill(billCodeList.Skip(i * 200).Take(200).ToList(), out count);
                        if (SignBill != null && SignBill.Rows.Count > 0)
                        {
                            foreach (DataRow dr in SignBill.Rows)
                            {
                                string code = dr["billcode"].ToString();
                                applicationErrorInfos.Add(new ApplicationErrorInfo() { BillCode = code, ErrorMessage = string.Format("{0}此运单号码已经签收，无法上传", code) });
                                // A signed code's slot is overwritten with an empty string instead
                                // of being removed. The list length therefore stays the same, the
                                // Skip(i * 200) windows of later batches still line up with the
                                // original positions, and the row filter below drops that bill
                                // because its code is no longer present.
                                int k = billCodeList.FindIndex(t1 => t1 == code);
                                billCodeList[k] = "";
                            }
                        }
                    }
                }
                else
                {
                    // Skip(0).Take(200) is the whole list here, since this branch runs only for
                    // 200 or fewer codes; signed codes are recorded and blanked exactly as in the
                    // batched branch.
                    DataTable SignBill = DRARELOR.WayBill.Utilities.SignBill.IsSignBill(billCodeList.Skip(0).Take(200).ToList(), out count);
                    if (SignBill != null && SignBill.Rows.Count > 0)
                    {
                        foreach (DataRow dr in SignBill.Rows)
                        {
                            string code = dr["billcode"].ToString();
                            applicationErrorInfos.Add(new ApplicationErrorInfo() { BillCode = code, ErrorMessage = string.Format("{0}此运单号码已经签收，无法上传", code) });
                            int k = billCodeList.FindIndex(t1 => t1 == code);
                            billCodeList[k] = "";
                        }
                    }
                }



                // Only rows whose code is still in billCodeList become entities, so bills reported
                // as signed never reach the upload.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    DataRow dr = dataTable.Rows[i];

                    // "bill_code" differs in case from "BILL_CODE" used above; DataRow name lookup
                    // falls back to a case-insensitive match, so both reach the same column.
                    if (!billCodeList.Contains(dr["bill_code"].ToString()))
                    {
                        continue;
                    }

                    DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend bill_InfoEntity = new DRARELOR.WayBill.Model.DRARELOR_BILLEntityExtend();
                    // GetFrom fills the entity from the row first, so the copies into
                    // MessageEntity below read the values just loaded; the message time comes from
                    // CommonValidate.GetCurrentTime for the bill's S_REGION_ID, and creator,
                    // modifier and company come from the logged-in user.
                    bill_InfoEntity.GetFrom(dr);
                    bill_InfoEntity.MessageEntity.BILL_CODE = bill_InfoEntity.BILL_CODE;
                    bill_InfoEntity.MessageEntity.DISP_CUSTOMER_ID = bill_InfoEntity.DISP_CUSTOMER_ID;
                    //目的区域
                    bill_InfoEntity.MessageEntity.DISP_RECEIVE_ID = bill_InfoEntity.DISP_RECEIVE_ID;
                    bill_InfoEntity.MessageEntity.CostTm = CommonValidate.GetCurrentTime(bill_InfoEntity.S_REGION_ID);
                    //出发区域
                    bill_InfoEntity.MessageEntity.DISP_DISTANCE_ID = bill_InfoEntity.DISP_DISTANCE_ID;
                    bill_InfoEntity.MessageEntity.CreatedBy = BaseSystemInfo.UserInfo.UserName;
                    bill_InfoEntity.MessageEntity.ModifiedBy = DotNet.Utilities.BaseSystemInfo.UserInfo.Account;
                    bill_InfoEntity.MessageEntity.COMPANY_NAME = DotNet.Utilities.BaseSystemInfo.CompanyName;
                    bill_InfoEntity.MessageEntity.CreatedOn = DateTime.Now;
                    ((DRARELOR_BILL_MESSAGEEntity)bill_InfoEntity.MessageEntity).ModifiedOn = DateTime.Now;
                    drarelor_BILLEntities.Add(bill_InfoEntity);
                }

                LoadingSplash.SetWaitFormCaption("请稍后");
                // The progress text reports total rows, entities built (unsigned) and signed
                // errors, pauses one second, then announces how many bills are being sent.
                LoadingSplash.SetWaitFormDescription($"检查单号是否签收{dataTable.Rows.Count}条,未签收：{drarelor_BILLEntities.Count},已签收：{applicationErrorInfos.Count}");
                Thread.Sleep(1000);
                LoadingSplash.SetWaitFormCaption("请稍后");
                LoadingSplash.SetWaitFormDescription($"正在上传{drarelor_BILLEntities.Count}条运单数据到服务器.....");

                // If every bill was signed the list is empty and only the else branch runs,
                // showing the signed-bill errors; otherwise the upload result chooses one of the
                // three outcome blocks.
                if (drarelor_BILLEntities.Any())
                {
                    // The returned list is treated as the accepted bills: its entities are matched
                    // back against drarelor_BILLEntities with Contains, and their codes are the
                    // ones removed from the cache.
                    var tempList = DRARELOR.WayBill.Utilities.UploadBill.Upload(drarelor_BILLEntities);

                    // Full acceptance means the returned count equals the number sent and is above
                    // zero. The complete, zero and partial blocks are separate if statements whose
                    // conditions cannot be true together, so at most one of them runs.
                    if (tempList.Count == drarelor_BILLEntities.Count && tempList.Count > 0)
                    {
                        // Push records are built only from the entities that UploadInBatches
                        // returns for the accepted bills, not from tempList directly.
                        var pushList = WayBillMessaging.UploadInBatches(tempList);
                        if (pushList.Any())
                        {
                            foreach (var item in pushList)
                            {
                                // The push code starts at 0, adds 1 when DISP_RECEIVE_TYPE is 1
                                // and 8 when DISP_DISPA_TYPE is 1, so both flags give 9, and with
                                // neither flag no record is built here; these records use
                                // DISP_DISTANCE_ID as DispOrgId.
                                int exceptioncode = 0;
                                decimal mark = 1;
                                //揽件
                                if (item.MessageEntity.DISP_RECEIVE_TYPE == mark)
                                {
                                    exceptioncode++;
                                }
                                //派件
                                if (item.MessageEntity.DISP_DISPA_TYPE == mark)
                                {
                                    exceptioncode += 8;
                                }
                                if (exceptioncode > 0)
                                {
                                    SmsPushEntity pushEntity = new SmsPushEntity();
                                    pushEntity.BillCode = item.BILL_CODE;
                                    pushEntity.CreateDate = DateTime.Now.ToString();
                                    pushEntity.IsReceive = "Other";
                                    pushEntity.CreateBy = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.PushType = 2;
                                    pushEntity.ExceptionCode = exceptioncode;
                                    pushEntity.InsertTime = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.ExceptionName = "其他";
                                    pushEntity.Source = "YDGL";
                                    pushEntity.Operation = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.SPARE3 = BaseSystemInfo.UserInfo.CompanyId;
                                    pushEntity.SPARE4 = BaseSystemInfo.UserInfo.CompanyCode;
                                    pushEntity.SPARE5 = BaseSystemInfo.UserInfo.CompanyName;
                                    pushEntity.DispOrgId = item.DISP_DISTANCE_ID;
                                    pushEntity.SPARE6 = BaseSystemInfo.UserInfo.DepartmentId;
                                    pushEntity.SPARE7 = BaseSystemInfo.UserInfo.DepartmentName;
                                    pushEntity.SPARE8 = BaseSystemInfo.UserInfo.Code;
                                    pushEntity.SPARE9 = BaseSystemInfo.UserInfo.RealName;
                                    pushEntity.org_id = BaseSystemInfo.UserInfo.Id;
                                    pushEntities.Add(pushEntity);
                                }
                                //签收
                                if (item.MessageEntity.SEND_SIGN_TYPE == mark)
                                {
                                    SmsPushEntity pushEntity = new SmsPushEntity();
                                    pushEntity.BillCode = item.BILL_CODE;
                                    pushEntity.CreateDate = DateTime.Now.ToString();
                                    pushEntity.IsReceive = "Other";
                                    pushEntity.CreateBy = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.PushType = 2;
                                    pushEntity.ExceptionCode = 16;
                                    pushEntity.InsertTime = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.ExceptionName = "其他";
                                    pushEntity.Source = "YDGL";
                                    pushEntity.Operation = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.SPARE3 = BaseSystemInfo.UserInfo.CompanyId;
                                    pushEntity.SPARE4 = BaseSystemInfo.UserInfo.CompanyCode;
                                    pushEntity.SPARE5 = BaseSystemInfo.UserInfo.CompanyName;
                                    pushEntity.DispOrgId = item.DISP_RECEIVE_ID;
                                    pushEntity.SPARE6 = BaseSystemInfo.UserInfo.DepartmentId;
                                    pushEntity.SPARE7 = BaseSystemInfo.UserInfo.DepartmentName;
                                    pushEntity.SPARE8 = BaseSystemInfo.UserInfo.Code;
                                    pushEntity.SPARE9 = BaseSystemInfo.UserInfo.RealName;
                                    pushEntity.org_id = BaseSystemInfo.UserInfo.Id;
                                    pushEntities.Add(pushEntity);
                                }
                            }

                            // The push call is skipped when no bill had any of the three flags
                            // set.
                            if (pushEntities.Any())
                            {
                                WayBillMessaging.SendSmsPush(pushEntities);
                            }
                        }


                        //原始子单
                        if (drarelor_BILLEntities.Count > 0)
                        {
                            // Locally stored sub-bills for the sent bills are read by code, each
                            // row becomes a DRARELOR_BILL_SUBEntity through GetFrom, and the whole
                            // list goes to BillUploader.AddCrement in one call; nothing is sent
                            // when no rows come back.
                            DataTable oldsub = CommonValidate.GetLocalSubBill(drarelor_BILLEntities.Select(t => t.BILL_CODE).ToArray());
                            if (oldsub != null && oldsub.Rows.Count > 0)//每行DataRow
                            {
                                List<DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity> resubbill = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow item in oldsub.Rows)
                                {
                                    DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity = new DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity();
                                    entity.GetFrom(item);
                                    resubbill.Add(entity);
                                }
                                BillUploader.AddCrement(resubbill);
                            }
                        }

                        //上传成功后将电子面单单号从数据库中删除
                        string[] delbillcode = tempList.Select(t => t.BILL_CODE).ToArray();
                        if (0 != delbillcode.Length)
                        {
                            DRARELOR.WayBill.Cache.DRARELOR_BILLCache.Del(delbillcode);
                        }
                        string spl = string.Format("成功{0}条", tempList.Count);
                        LoadingSplash.SetWaitFormCaption(spl);
                        // Signed bills are shown in the error list here and in the other outcomes
                        // below.
                        errorInfoList.AddRange(applicationErrorInfos);
                        if (errorInfoList.Count > 0)
                        {
                            // Errors are sorted by bill code and shown in a modal FrmImportError
                            // owned by this form.
                            FrmImportError frm = new FrmImportError { ErrorList = errorInfoList.OrderBy(t => t.BillCode).ToList() };
                            frm.ShowDialog(this);
                        }
                    }
                    if (tempList.Count == 0)
                    {
                        // With nothing accepted, the caption counts every sent bill as failed. The
                        // reasons are then read back from the local records' UPLOADSTATE column
                        // and listed after the signed-bill errors; if that table comes back empty,
                        // no error list is shown, signed errors included.
                        string failMsg = string.Format("成功0条，失败{0}条", drarelor_BILLEntities.Count);
                        LoadingSplash.SetWaitFormCaption(failMsg);

                        //返回原因
                        DataTable resDataTable = DRARELOR.WayBill.Utilities.UploadBillRe.ResDataTable(drarelor_BILLEntities.Select(t => t.BILL_CODE).ToArray());
                        if (resDataTable != null && resDataTable.Rows.Count > 0)
                        {
                            List<ApplicationErrorInfo> nohaveerrorList = new List<ApplicationErrorInfo>();
                            nohaveerrorList.AddRange(applicationErrorInfos);
                            foreach (DataRow item in resDataTable.Rows)
                            {
                                nohaveerrorList.Add(new ApplicationErrorInfo
                                {
                                    BillCode = item[DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE].ToString(),
                                    ErrorMessage = item["UPLOADSTATE"].ToString()
                                });
                            }
                            FrmImportError frm = new FrmImportError { ErrorList = nohaveerrorList.OrderBy(t => t.BillCode).ToList() };
                            frm.ShowDialog(this);
                        }
                    }
                    if (tempList.Count > 0 && tempList.Count != drarelor_BILLEntities.Count)
                    {

                        // List.Contains compares with the entities' Equals, so the split relies on
                        // Upload returning entities that compare equal to those sent; canTJList
                        // holds the accepted bills and noTJList the rest, both in original order.
                        List<DRARELOR_BILLEntityExtend> canTJList = drarelor_BILLEntities.Where(t => tempList.Contains(t)).ToList();
                        List<DRARELOR_BILLEntityExtend> noTJList = drarelor_BILLEntities.Where(t => !tempList.Contains(t)).ToList();
                        // The accepted subset goes through UploadInBatches and the same push-code
                        // rules as in the full-success block, but here SendSmsPush is reached
                        // whenever gridList has items.
                        List<DRARELOR_BILLEntityExtend> gridList = WayBillMessaging.UploadInBatches(canTJList);
                        if (gridList.Any())
                        {
                            foreach (var item in gridList)
                            {
                                int exceptioncode = 0;
                                decimal mark = 1;
                                //揽件
                                if (item.MessageEntity.DISP_RECEIVE_TYPE == mark)
                                {
                                    exceptioncode++;
                                }
                                //派件
                                if (item.MessageEntity.DISP_DISPA_TYPE == mark)
                                {
                                    exceptioncode += 8;
                                }
                                if (exceptioncode > 0)
                                {
                                    SmsPushEntity pushEntity = new SmsPushEntity();
                                    pushEntity.BillCode = item.BILL_CODE;
                                    pushEntity.CreateDate = DateTime.Now.ToString();
                                    pushEntity.IsReceive = "Other";
                                    pushEntity.CreateBy = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.PushType = 2;
                                    pushEntity.ExceptionCode = exceptioncode;
                                    pushEntity.InsertTime = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.ExceptionName = "其他";
                                    pushEntity.Source = "YDGL";
                                    pushEntity.Operation = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.SPARE3 = BaseSystemInfo.UserInfo.CompanyId;
                                    pushEntity.SPARE4 = BaseSystemInfo.UserInfo.CompanyCode;
                                    pushEntity.SPARE5 = BaseSystemInfo.UserInfo.CompanyName;
                                    pushEntity.DispOrgId = item.DISP_DISTANCE_ID;
                                    pushEntity.SPARE6 = BaseSystemInfo.UserInfo.DepartmentId;
                                    pushEntity.SPARE7 = BaseSystemInfo.UserInfo.DepartmentName;
                                    pushEntity.SPARE8 = BaseSystemInfo.UserInfo.Code;
                                    pushEntity.SPARE9 = BaseSystemInfo.UserInfo.RealName;
                                    pushEntity.org_id = BaseSystemInfo.UserInfo.Id;
                                    pushEntities.Add(pushEntity);
                                }
                                //签收
                                if (item.MessageEntity.SEND_SIGN_TYPE == mark)
                                {
                                    SmsPushEntity pushEntity = new SmsPushEntity();
                                    pushEntity.BillCode = item.BILL_CODE;
                                    pushEntity.CreateDate = DateTime.Now.ToString();
                                    pushEntity.IsReceive = "Other";
                                    pushEntity.CreateBy = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.PushType = 2;
                                    pushEntity.ExceptionCode = 16;
                                    pushEntity.InsertTime = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.ExceptionName = "其他";
                                    pushEntity.Source = "YDGL";
                                    pushEntity.Operation = BaseSystemInfo.UserInfo.Account;
                                    pushEntity.SPARE3 = BaseSystemInfo.UserInfo.CompanyId;
                                    pushEntity.SPARE4 = BaseSystemInfo.UserInfo.CompanyCode;
                                    pushEntity.SPARE5 = BaseSystemInfo.UserInfo.CompanyName;
                                    pushEntity.DispOrgId = item.DISP_RECEIVE_ID;
                                    pushEntity.SPARE6 = BaseSystemInfo.UserInfo.DepartmentId;
                                    pushEntity.SPARE7 = BaseSystemInfo.UserInfo.DepartmentName;
                                    pushEntity.SPARE8 = BaseSystemInfo.UserInfo.Code;
                                    pushEntity.SPARE9 = BaseSystemInfo.UserInfo.RealName;
                                    pushEntity.org_id = BaseSystemInfo.UserInfo.Id;
                                    pushEntities.Add(pushEntity);
                                }
                            }
                            WayBillMessaging.SendSmsPush(pushEntities);
                        }

                        //未上传记录
                        if (noTJList.Any())
                        {
                            // Every bill that was not accepted keeps its own UPLOADSTATE.
                            foreach (var noTJ in noTJList)
                            {
                                // Calls are made one bill at a time, each with a one-element code
                                // array, so n rejected bills mean n calls.
                                ReferrerHelper.UploadSingleBill(new[] { noTJ.BILL_CODE }, noTJ.UPLOADSTATE);
                            }
                        }

                        //原始子单
                        if (canTJList.Count > 0)
                        {
                            // Sub-bill increments are built only for the accepted subset, using
                            // the same row-to-entity conversion as the full-success block.
                            DataTable oldsub = CommonValidate.GetLocalSubBill(canTJList.Select(t => t.BILL_CODE).ToArray());
                            if (oldsub != null && oldsub.Rows.Count > 0)//每行DataRow
                            {
                                List<DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity> resubbill = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow item in oldsub.Rows)
                                {
                                    DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity entity = new DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity();
                                    entity.GetFrom(item);
                                    resubbill.Add(entity);
                                }
                                BillUploader.AddCrement(resubbill);
                            }
                        }

                        //上传成功后将电子面单单号从数据库中删除
                        string[] delbillcode = canTJList.Select(t => t.BILL_CODE).ToArray();
                        if (0 != delbillcode.Length)
                        {
                            DRARELOR.WayBill.Cache.DRARELOR_BILLCache.Del(delbillcode);
                        }

                        // The caption counts accepted and rejected bills separately, for example 7
                        // sent with 5 accepted reads as 5 succeeded and 2 failed.
                        string dSpl = string.Format("成功{0}条，失败{1}条", canTJList.Count, noTJList.Count);
                        LoadingSplash.SetWaitFormCaption(dSpl);
                        //返回原因
                        DataTable resDataTable = DRARELOR.WayBill.Utilities.UploadBillRe.ResDataTable(drarelor_BILLEntities.Select(t => t.BILL_CODE).ToArray());
                        if (resDataTable != null && resDataTable.Rows.Count > 0)
                        {
                            List<ApplicationErrorInfo> nohaveerrorList = new List<ApplicationErrorInfo>();
                            nohaveerrorList.AddRange(applicationErrorInfos);
                            foreach (DataRow item in resDataTable.Rows)
                            {
                                nohaveerrorList.Add(new ApplicationErrorInfo
                                {
                                    BillCode = item[DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE].ToString(),
                                    ErrorMessage = item["UPLOADSTATE"].ToString()
                                });
                            }
                            FrmImportError frm = new FrmImportError { ErrorList = nohaveerrorList.OrderBy(t => t.BillCode).ToList() };
                            frm.ShowDialog(this);
                        }
                    }
                    // After the outcome blocks, the grid is rebound to LocalBillBLL.GetBillDayNum
                    // for the current time with the table name "table1Name", replacing its earlier
                    // data source.
                    LoadingSplash.SetWaitFormDescription($"......");
                    Thread.Sleep(1000);
                    BillGrid.DataSource = LocalBillBLL.GetBillDayNum(CommonValidate.GetCurrentTime(true), "table1Name");
                }
                else
                {
                    //显示不允许签收的单号
                    errorInfoList.AddRange(applicationErrorInfos);
                    if (errorInfoList.Count > 0)
                    {
                        FrmImportError frm = new FrmImportError { ErrorList = errorInfoList.OrderBy(t => t.BillCode).ToList() };
                        frm.ShowDialog(this);
                    }
                }
                #region 刷新运单列表
                // The bill code editor is cleared in both Text and EditValue and ResetForm(true,
                // true) runs after either branch; an exception thrown earlier in the try block
                // skips this reset.
                BillCodeEdit.Text = string.Empty;
                BillCodeEdit.EditValue = null;
                ResetForm(true, true);
                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are written through ExceptionEx.WriteException with this form and the
                // current method and are not rethrown, so the handler returns normally after
                // logging.
                ExceptionEx.WriteException(this, ex, MethodBase.GetCurrentMethod());

            }
            finally
            {
                // Closes the wait form, re-enables the import item and stamps the status label
                // with the current time in the current culture's format, whether the upload work
                // finished or threw.
                LoadingSplash.CloseWaitForm();
                ImportBarItem.Enabled = true;
                StatusLabel.Text = DateTime.Now.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Converts a cell value for the limit check. Null, and any value whose text is empty,
        /// which includes DBNull.Value, gives zero; other text goes through Convert.ToDecimal with
        /// the current culture, so "12.50" gives 12.50 where the dot is the decimal separator, and
        /// non-numeric text makes Convert.ToDecimal throw FormatException.
        /// </summary>
        private static decimal ToDecimalOrZero(object value)
        {
            string text = value == null ? null : value.ToString();
            return string.IsNullOrEmpty(text) ? decimal.Zero : Convert.ToDecimal(text);
        }
    }
}
