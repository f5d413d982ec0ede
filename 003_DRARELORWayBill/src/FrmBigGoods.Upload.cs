/*
 * Uploads the big-goods waybill records kept in the local SQLite store and reports the result on
 * the wait form. It checks the grid is not empty, re-checks the login session, refreshes the site
 * balance and compares the planned fee total with the available balance before asking the user to
 * confirm. The bill codes of checked grid rows become a SQL IN filter; with none checked, the
 * whole local list is used. The list returned by BigGoodsListCopier.Copy is then treated as the
 * succeeded records. Their sub-bill rows are sent through BillUploader and removed locally, then
 * the succeeded big-goods rows are deleted.
 */
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using DRARELOR.WayBill.Business;
using DRARELOR.WayBill.Model;
using Newtonsoft.Json.Linq;
using DevExpress.XtraEditors.DXErrorProvider;

using DRARELOR.WayBill.Utilities;
using DotNet.Model;
using DotNet.Utilities;
using System.Threading;

namespace DRARELOR.WayBill
{
    /// <summary>
    ///大货申报
    /// </summary>
    public partial class FrmBigGoods : DotNet.WinForm.BaseForm
    {
        private void UploadClick(object sender, ItemClickEventArgs e)
        {
            // An empty grid means there is nothing to upload, so the handler stops before any
            // session, balance or database work.
            if (BigGoodsBandedView.RowCount == 0)
            {
                MessageBox.Show("请先添加运单记录，然后点击上传", DotNet.Utilities.AppMessage.MSG0000);
                return;
            }

            // The session is checked once and, if invalid, the logon form is shown modally. The
            // check is repeated afterwards, so a cancelled or failed logon ends the upload here.
            if (!IsOpenIdExisting(BaseSystemInfo.UserInfo.OpenId))
            {
                MessageBox.Show("登录超时，请重新登录。", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // A visible shared message form is hidden before the modal logon dialog opens.
                if (DotNet.WinForm.CacheManager.frmMessage != null && DotNet.WinForm.CacheManager.frmMessage.Visible)
                {
                    DotNet.WinForm.CacheManager.frmMessage.Visible = false;
                }
                DotNet.WinForm.CacheManager.Instance.GetForm(BaseSystemInfo.LogOnForm, "DotNet.WinForm").ShowDialog(this);
                if (!IsOpenIdExisting(BaseSystemInfo.UserInfo.OpenId))
                {
                    return;
                }
            }

            // LoadSiteBalance returning false aborts the upload. It must run before the comparison
            // below, which parses the balance shown in availableBalanceValueLabel.
            if (!LoadSiteBalance())
            {
                return;
            }

            List<string> lis = new List<string>();
            List<decimal> dec = new List<decimal>();
            List<DrarelorBigGoodsEntity> all;//所有的正在申报数据

            // Only rows whose Check cell parses to true are collected. A null cell is skipped, and
            // bool.TryParse leaves isUpload false for any text that is not a boolean.
            for (int i = 0; i < BigGoodsBandedView.RowCount; i++)
            {
                var check = BigGoodsBandedView.GetRowCellValue(i, "Check");
                if (check == null)
                {
                    continue;
                }
                bool isUpload = false;
                bool.TryParse(check.ToString(), out isUpload);
                if (!isUpload)
                {
                    continue;
                }
                lis.Add(BigGoodsBandedView.GetRowCellValue(i, DrarelorBigGoodsEntity.FieldBillCode).ToString());
                var centeFee = BigGoodsBandedView.GetRowCellValue(i, DrarelorBigGoodsEntity.FieldCenteFee);
                // A checked row with a blank fee still goes into lis, so it is uploaded, but it
                // adds nothing to the fee list used for the balance check.
                if (string.IsNullOrEmpty(centeFee.ToString()))
                {
                    continue;
                }
                dec.Add(Convert.ToDecimal(centeFee));
            }

            // When checked rows carry fees, their sum is compared with the balance. For example,
            // fees of 12.5 and 7.5 give 20, which is rejected only if the balance is below 20.
            // Otherwise CalculateCenterFeeTotal supplies the total.
            if (dec.Any())
            {
                // decimal.Parse throws if the label text is not a number. This runs before the try
                // block, so the catch below does not handle it.
                if (dec.Sum() > decimal.Parse(availableBalanceValueLabel.Text))
                {
                    MessageBox.Show(string.Format("上传大货费总和为：{0}元，超过可用余额，无法上传。", dec.Sum()), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }
            }
            else
            {
                decimal centeFeeTotal = CalculateCenterFeeTotal();
                if (centeFeeTotal > decimal.Parse(availableBalanceValueLabel.Text))
                {
                    MessageBox.Show(string.Format("上传大货费总和为：{0}元，超过可用余额，无法上传。", centeFeeTotal), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK);
                    return;
                }
            }

            DrarelorBigGoodsManager blByBillCodes = new DrarelorBigGoodsManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillSqliteConnection()));

            // No checked rows means the confirmation quotes the grid's row count and the local
            // list is read without a filter.
            if (lis.Count == 0)
            {
                if (DialogResult.No == MessageBox.Show(string.Format("确定上传本地{0}条运单数据到服务器吗？", BigGoodsBandedView.RowCount), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    return;
                }
                all = blByBillCodes.GetList<DrarelorBigGoodsEntity>(0, (string)null);
            }
            else
            {
                if (DialogResult.No == MessageBox.Show(string.Format("确定上传选中的{0}条运单数据到服务器吗？", lis.Count), DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    return;
                }

                // Single quotes in each bill code are doubled before joining. Codes A1 and B'2
                // give the filter IN ('A1','B''2') on the bill code field.
                string selectSql = string.Format(" {0} IN ('{1}') ", DrarelorBigGoodsEntity.FieldBillCode, string.Join("','", lis.Select(z => z.Replace("'", "''")).ToArray()));
                all = blByBillCodes.GetList<DrarelorBigGoodsEntity>(selectSql);
            }

            // The button stays disabled for the whole upload and is re-enabled in the finally
            // block whatever the outcome.
            UploadButton.Enabled = false;

            try
            {
                if (!splashManager.IsSplashFormVisible)
                {
                    splashManager.ShowWaitForm();
                }
                // DoEvents gives the UI thread a chance to paint the wait form before the long
                // work starts on this same thread.
                Application.DoEvents();
                splashManager.SetWaitFormCaption(string.Empty);
                splashManager.SetWaitFormDescription(string.Format("正在上传{0}条运单数据到服务器.....", all.Count));

                if (all.Any())
                {
                    List<DrarelorBigGoodsEntity> tempList = BigGoodsListCopier.Copy(all);//成功信息
                    // Exactly one of three cases applies below: every record succeeded, none
                    // succeeded, or only some did. This branch needs the success count to equal
                    // the loaded count and be non-zero.
                    if (tempList.Count == all.Count && tempList.Count > 0)
                    {
                        if (all.Count > 0)
                        {
                            ///记录本地子单号记录
                            var billDate = CommonValidate.GetLocalSubBill(all.Select(z => z.BillCode).ToArray());
                            // The sub-bill rows for the codes are read, copied into entities with
                            // CommonOP.Compat and uploaded. Only the codes returned by UploadBills
                            // are deleted from the local sub-bill table, so rows that are not
                            // returned stay for a later attempt.
                            if (billDate != null && billDate.Rows.Count > 0)
                            {
                                var entities = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow dr in billDate.Rows)
                                {
                                    DRARELOR_BILL_SUBEntity entity = new DRARELOR_BILL_SUBEntity();
                                    CommonOP.Compat(entity, dr);
                                    entities.Add(entity);
                                }
                                List<DRARELOR_BILL_SUBEntity> drareLor_BILL_SUBEntities = WayBillUpload.BillUploader.UploadBills(entities);
                                if (drareLor_BILL_SUBEntities.Any())
                                {
                                    DRARELOR_BILL_SUBManager drareLor_BILL_SUBManager = new DRARELOR_BILL_SUBManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillSqliteConnection()));
                                    string[] codes = drareLor_BILL_SUBEntities.Select(c => c.BILL_CODE).ToArray();
                                    drareLor_BILL_SUBManager.Delete(DRARELOR_BILL_SUBEntity.FieldBILL_CODE, codes);
                                }
                            }
                        }
                        //上传成功的记录从本地删除
                        var codes2 = tempList.Select(z => z.BillCode).ToArray();
                        // The big-goods rows are deleted only after the sub-bill step, using the
                        // codes from the success list.
                        if (codes2.Length > 0)
                        {
                            blByBillCodes.Delete(DrarelorBigGoodsEntity.FieldBillCode, codes2);
                        }

                        string result = string.Format("成功{0}条", tempList.Count);
                        splashManager.SetWaitFormCaption(result);
                    }

                    //没有成功的记录
                    if (tempList.Count == 0)
                    {
                        string result = string.Format("成功0条，失败{0}条", all.Count);
                        splashManager.SetWaitFormCaption(result);
                    }

                    //部分成功部分失败
                    if (tempList.Count > 0 && tempList.Count != all.Count)
                    {
                        // Success and failure are split by matching BillCode against the success
                        // list. For example, with loaded A, B, C and succeeded A, C, the caption
                        // reads 成功2条，失败1条.
                        var alsuccess = all.Where(z => tempList.Select(s => s.BillCode).Contains(z.BillCode)).ToList();
                        var alfalsh = all.Where(z => !tempList.Select(s => s.BillCode).Contains(z.BillCode)).ToList();

                        if (alsuccess.Count > 0)
                        {
                            // The partial case repeats the sub-bill upload and local delete, but
                            // only for the succeeded codes, so sub-bills of failed records remain
                            // local.
                            var billDate = CommonValidate.GetLocalSubBill(alsuccess.Select(z => z.BillCode).ToArray());
                            if (billDate != null && billDate.Rows.Count > 0)
                            {
                                var entities = new List<DRARELOR_BILL_SUBEntity>();
                                foreach (DataRow dr in billDate.Rows)
                                {
                                    DRARELOR_BILL_SUBEntity entity = new DRARELOR_BILL_SUBEntity();
                                    CommonOP.Compat(entity, dr);
                                    entities.Add(entity);
                                }
                                List<DRARELOR_BILL_SUBEntity> drareLor_BILL_SUBEntities = WayBillUpload.BillUploader.UploadBills(entities);
                                if (drareLor_BILL_SUBEntities.Any())
                                {
                                    DRARELOR_BILL_SUBManager drareLor_BILL_SUBManager = new DRARELOR_BILL_SUBManager(DbHelperFactory.GetHelper(CurrentDbType.SQLite, GetBillSqliteConnection()));
                                    string[] codes = drareLor_BILL_SUBEntities.Select(c => c.BILL_CODE).ToArray();
                                    drareLor_BILL_SUBManager.Delete(DRARELOR_BILL_SUBEntity.FieldBILL_CODE, codes);
                                }
                            }
                        }
                        var codes3 = alsuccess.Select(z => z.BillCode).ToArray();
                        if (codes3.Length > 0)
                        {
                            //上传成功的记录从本地删除
                            blByBillCodes.Delete(DrarelorBigGoodsEntity.FieldBillCode, codes3);
                        }
                        string result = string.Format("成功{0}条，失败{1}条", alsuccess.Count, alfalsh.Count);
                        splashManager.SetWaitFormCaption(result);
                    }
                    splashManager.SetWaitFormDescription("......");
                    // The one-second pause keeps the result caption on screen before the finally
                    // block closes the wait form.
                    System.Threading.Thread.Sleep(1000);
                    // LoadSubBills runs only when at least one record was loaded for upload.
                    LoadSubBills();
                }

                // The bill-number editor and its Tag are cleared and the form fields reset even
                // when the loaded list was empty.
                BillNoEdit.Text = string.Empty;
                BillNoEdit.Tag = null;
                ResetFormFields();
            }
            catch (Exception ex)
            {
                // An exception is passed to ProcessFormException with the project manager user id,
                // then shown prefixed with 保存失败. Deletes already done before the exception are not
                // undone here.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
                MessageBox.Show("保存失败" + ex.Message, DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK);
            }
            finally
            {
                splashManager.CloseWaitForm();
                UploadButton.Enabled = true;
                // OnToggleSendButton is called directly with null event arguments after every
                // attempt, whether it succeeded or not.
                OnToggleSendButton(this, null);
            }
        }
    }
}
