/*
 * Uploads big-goods fee waybills from the toolbar and sends their sub bills after them.
 * UploadClick first checks that the grid has rows, that the login is valid, that CheckSiteBalance
 * passes and that the fee total does not exceed the balance in BalanceLabel. It then takes either
 * the checked rows' bill codes or the whole local list and sends the records through
 * BigGoodsUploader. For main bills that came back, it uploads their local sub bills through
 * BillUploader. Returned records are flagged locally with SetLocalIsUpdate, a wait form shows the
 * success and failure counts, and the finally block restores the form and calls OnAutoSaveClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DotNet.WinForm.UserController;
using BigGoodsUpload;
using DrarelorBillUpload;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Common;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 大货费
    /// </summary>
    public partial class FrmBigGoods : DotNet.WinForm.BaseForm
    {
        #region 工具栏上传
        /// <summary>
        /// Each guard below returns before any record is read or sent, so a failed check leaves
        /// local data untouched.
        /// </summary>
        private void UploadClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (this.BigGoodsGridView.RowCount == 0)
            {
                MessageBox.Show("请先添加运单记录，然后点击上传", AppMessage.MSG0000);
                return;
            }

            // When the login has timed out, the log-on dialog is shown modally, and the upload
            // only carries on if the login is valid again afterwards.
            if (!CommonValidate.CheckUserOverTime())
            {
                MessageBox.Show("登录超时，请重新登录。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // A visible CacheManager.frmMessage is hidden before the modal log-on dialog opens
                // over this form.
                if (CacheManager.frmMessage != null && CacheManager.frmMessage.Visible)
                {
                    CacheManager.frmMessage.Visible = false;
                }
                CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog(this);
                if (!CommonValidate.CheckUserOverTime())
                {
                    return;
                }
            }

            // A failed site balance check ends the upload with no message from this method.
            if (!CheckSiteBalance())
            {
                return;
            }

            List<string> billCodes = new List<string>();
            List<decimal> centerFeeList = new List<decimal>();//获取要上传的总和大货费用
            // Only rows whose Check cell parses as true are collected, and a null or unparsable
            // value counts as unchecked. A blank fee cell still adds the bill code but adds no
            // fee.
            for (int leftIndex = 0; leftIndex < this.BigGoodsGridView.RowCount; leftIndex++)
            {
                object checkvalue = this.BigGoodsGridView.GetRowCellValue(leftIndex, "Check");
                if (checkvalue != null)
                {
                    bool check = false;
                    bool.TryParse(checkvalue.ToString(), out check);
                    if (check == true)
                    {
                        object billCode = this.BigGoodsGridView.GetRowCellValue(leftIndex, DrarelorBigGoodsEntity.FieldBillCode);
                        billCodes.Add(billCode.ToString());
                        object centeFee = this.BigGoodsGridView.GetRowCellValue(leftIndex, DrarelorBigGoodsEntity.FieldCenteFee);
                        if (!string.IsNullOrEmpty(centeFee.ToString()))
                        {
                            centerFeeList.Add(centeFee.ToDecimalNoErr());
                        }
                    }
                }
            }

            // The total is built from checked rows' fees, so fees 10 and 5.5 give 15.5. When no
            // checked row had a fee, or nothing is checked, SumCenterFee() supplies the total
            // instead.
            decimal sum = 0;//获取要上传的大货总和
            if (centerFeeList.Any())
            {
                sum = centerFeeList.Sum();
            }
            else
            {
                sum = SumCenterFee();
            }
            if (CommonValidate.IsSurPassZWAmount(sum, this.BalanceLabel.Text.ToDecimalNoErr()))
            {
                MessageBox.Show(AppUtil.GetMessage("上传大货费总和为：{0}元，超过可用余额，无法上传。", sum), AppMessage.MSG0000, MessageBoxButtons.OK);
                return;
            }

            // With nothing checked, the confirmation counts every grid row and records come from
            // GetList(0, null). Otherwise only the checked bill codes are fetched.
            DrarelorBigGoodsManager bLL = new DrarelorBigGoodsManager(DRARELOR.WayBill.Common.BaseBusinessLogic.CreateDbHelper());
            List<DrarelorBigGoodsEntity> uploadList = new List<DrarelorBigGoodsEntity>();
            //根据运单号上传
            if (billCodes.Count == 0)
            {
                if (MessageBox.Show(AppUtil.GetMessage("确定上传本地{0}条运单数据到服务器吗？", this.BigGoodsGridView.RowCount), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                uploadList = bLL.GetList<DrarelorBigGoodsEntity>(0, null);
            }
            else
            {
                if (MessageBox.Show(AppUtil.GetMessage("确定上传选中的{0}条运单数据到服务器吗？", billCodes.Count), AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
                {
                    return;
                }
                // Single quotes are doubled before joining, so codes A1 and B'2 become IN
                // ('A1','B''2') and a quote cannot end the SQL literal early.
                string whereStr = AppUtil.GetMessage(" {0} IN ('{1}') ", DrarelorBigGoodsEntity.FieldBillCode, string.Join("','", billCodes.Select(c => c.Replace("'", "''"))));
                uploadList = bLL.GetList<DrarelorBigGoodsEntity>(whereStr);
            }

            // RY2VxlMOVY stays disabled until the finally block re-enables it.
            this.RY2VxlMOVY.Enabled = false;
            try
            {
                if (!this.SplashManager.IsSplashFormVisible)
                {
                    this.SplashManager.ShowWaitForm();
                }
                // DoEvents lets the wait form paint before the blocking upload call.
                Application.DoEvents();
                this.SplashManager.SetWaitFormCaption("请稍后");
                this.SplashManager.SetWaitFormDescription(AppUtil.GetMessage("正在上传{0}条运单数据到服务器.....", uploadList.Count));
                if (uploadList.Any())
                {
                    // The returned list's count against uploadList selects exactly one of the
                    // three branches below, because uploadList is non-empty here. For example, if
                    // 5 are sent, 5 back means full success, 0 back means total failure and 3 back
                    // means partial success.
                    List<DrarelorBigGoodsEntity> tempList = BigGoodsUploader.Upload(uploadList);
                    #region 上传逻辑调整
                    //判断是否全部上传成功(全部上传成功)
                    if (tempList.Count == uploadList.Count && tempList.Count > 0)
                    {
                        #region 上传子运单数据
                        if (uploadList.Count > 0)
                        {
                            // Sub bills are uploaded only after their main bills succeed. Only the
                            // ones BillUploader returns are flagged by BILL_CODE.
                            DataTable dt = CommonValidate.GetLocalSubBill(uploadList.Select(c => c.BillCode).ToArray());

                            if (dt != null && dt.Rows.Count > 0)
                            {
                                List<DRARELOR_BILL_SUBEntity> orderList = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow dr in dt.Rows)
                                {
                                    DRARELOR_BILL_SUBEntity remarkentity = new DRARELOR_BILL_SUBEntity();
                                    remarkentity.GetFrom(dr);
                                    orderList.Add(remarkentity);
                                }

                                List<DRARELOR_BILL_SUBEntity> uploadBillSubList = BillUploader.Upload(orderList);
                                if (uploadBillSubList.Any())
                                {
                                    DRARELOR_BILL_SUBManager drarelor_bill_subBLL = new DRARELOR_BILL_SUBManager(DRARELOR.WayBill.Common.BaseBusinessLogic.CreateDbHelper());
                                    drarelor_bill_subBLL.SetLocalIsUpdate(DRARELOR_BILL_SUBEntity.FieldBILL_CODE, uploadBillSubList.Select(c => c.Bill_CODE).ToArray());
                                }
                            }
                        }
                        #endregion

                        // Main bills are flagged by the codes the server returned, not by the
                        // codes sent.
                        string[] billCode = tempList.Select(c => c.BillCode).ToArray();
                        if (billCode.Length > 0)
                        {
                            bLL.SetLocalIsUpdate(DrarelorBigGoodsEntity.FieldBillCode, billCode);
                        }
                        string msg = AppUtil.GetMessage("成功{0}条", tempList.Count);
                        this.SplashManager.SetWaitFormCaption(msg);
                    }

                    //判断是否全部失败
                    if (tempList.Count == 0)
                    {
                        // No record is flagged in this branch.
                        string msg = AppUtil.GetMessage("成功0条，失败{0}条", uploadList.Count);
                        this.SplashManager.SetWaitFormCaption(msg);
                    }

                    //判断部分成功部分失败
                    if (tempList.Count > 0 && tempList.Count != uploadList.Count)
                    {
                        // Records are split by whether their BillCode appears in tempList, and
                        // tempList is rescanned for each record. A code returned twice therefore
                        // still counts as one success.
                        var success = uploadList.Where(t => tempList.Select(c => c.BillCode).Contains(t.BillCode)).ToList();
                        var fail = uploadList.Where(c => !tempList.Select(c2 => c2.BillCode).Contains(c.BillCode)).ToList();
                        #region 上传子单号
                        if (success.Count > 0)
                        {
                            DataTable dt = CommonValidate.GetLocalSubBill(success.Select(c => c.BillCode).ToArray());

                            if (dt != null && dt.Rows.Count > 0)
                            {
                                List<DRARELOR_BILL_SUBEntity> orderList = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow dr in dt.Rows)
                                {
                                    DRARELOR_BILL_SUBEntity remarkentity = new DRARELOR_BILL_SUBEntity();
                                    remarkentity.GetFrom(dr);
                                    orderList.Add(remarkentity);
                                }

                                List<DRARELOR_BILL_SUBEntity> uploadBillSubList = BillUploader.Upload(orderList);
                                if (uploadBillSubList.Any())
                                {
                                    DRARELOR_BILL_SUBManager drarelor_bill_subBLL = new DRARELOR_BILL_SUBManager(DRARELOR.WayBill.Common.BaseBusinessLogic.CreateDbHelper());
                                    drarelor_bill_subBLL.SetLocalIsUpdate(DRARELOR_BILL_SUBEntity.FieldBILL_CODE, uploadBillSubList.Select(c => c.Bill_CODE).ToArray());
                                }
                            }
                        }
                        #endregion
                        // Only successful codes are flagged, and failed records stay unflagged
                        // locally.
                        string[] billCode = success.Select(c => c.BillCode).ToArray();
                        if (billCode.Length > 0)
                        {
                            bLL.SetLocalIsUpdate(DrarelorBigGoodsEntity.FieldBillCode, billCode);
                        }
                        string msg = AppUtil.GetMessage("成功{0}条，失败{1}条", success.Count, fail.Count);
                        this.SplashManager.SetWaitFormCaption(msg);
                    }

                    // The one-second sleep keeps the result caption visible before the wait form
                    // closes.
                    this.SplashManager.SetWaitFormDescription("......");
                    System.Threading.Thread.Sleep(1000);
                    this.SplashManager.CloseWaitForm();
                    #endregion
                }
                // Inputs are cleared after every run that gets this far, even when uploadList was
                // empty or every record failed.
                this.BillCodeEdit.Text = string.Empty;
                this.BillCodeEdit.EditValue = null;
                ClearInputs();
            }
            catch (Exception ex)
            {
                // Any exception from fetching, uploading or flagging is logged under this method's
                // name and then shown. Records flagged before the exception stay flagged.
                WriteLog(this.Name, ex, System.Reflection.MethodInfo.GetCurrentMethod().Name);
                MessageBox.Show("保存失败" + AppUtil.GetInnerException(ex), AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            finally
            {
                // The wait form is closed here only if an exception left it open. The control is
                // re-enabled and OnAutoSaveClick runs after every attempt that reached the try
                // block.
                if (this.SplashManager.IsSplashFormVisible)
                {
                    this.SplashManager.CloseWaitForm();
                }
                this.RY2VxlMOVY.Enabled = true;
                OnAutoSaveClick(this, null);
            }
        }
        #endregion
    }
}
