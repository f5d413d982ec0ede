/*
 * Runs the batch side of the Taobao import form: bill codes are screened before import, each
 * Taobao record is turned into a waybill record, and the grid and progress display are refreshed
 * as records finish. pendingBills and processedCount are shared between ConvertTaoBaoBill and the
 * display code, and every access that changes them is wrapped in lock(this). ConvertTaoBaoBill
 * counts each call in processedCount, and ProcessImport compares that count with
 * progressBar.Maximum to detect the end of a batch. Both that end and a user stop stop batchTimer
 * and call ProcessBillManager, which aborts and forgets the workers held in TaoBaoBillManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

using DotNet.Utilities;
using DotNet.Business;
namespace DRARELOR.WayBill
{
    public partial class FrmImportTaoBaoData : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 清空运单记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnCancel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Nothing happens when the grid has no rows. The confirmation defaults to the second
            // button (No), so pressing Enter keeps the records.
            if (GetRowCount(this.billGridView) <= 0)
                return;

            if (ShowMessageBox(string.Format("确定清空{0}条运单记录吗？", pendingBills.Count), AppMessage.MSG0000,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // The same lock guards the Add in ConvertTaoBaoBill, so the list is not cleared in the
            // middle of an add.
            lock (this)
            {
                pendingBills.Clear();
            }
            // The grid is rebound and refreshed so it shows the now-empty list instead of the
            // removed rows.
            this.billGrid.DataSource = pendingBills;
            RefreshGridData(this.billGrid);
            MoveToFirstRow(this.billGridView);
            this.errorCountLabel.Text = "0";

            // The count label is reset only when the bill-code memo is empty after trimming; if
            // codes are still typed there, the count stays as it is.
            if (GetTextLength(TrimText(GetControlText(this.billCodeMemo))) != 0)
                return;

            this.countLabel.Text = "0";
        }

        /// <summary>
        /// 停止导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void StopImportClick(object sender, ItemClickEventArgs e)
        {
            // With no managed workers there is nothing to stop, so no prompt is shown.
            if (TaoBaoBillManager.Count == 0)
                return;

            if (ShowMessageBox("确定停止吗？", AppMessage.MSG0000,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // The timer is stopped before the elapsed time is read, so the shown time is the same
            // as the time at which the user stopped.
            batchTimer.Stop();
            elapsedLabel.Text = string.Format("提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒",
                batchTimer.Elapsed.Minutes, batchTimer.Elapsed.Seconds, batchTimer.Elapsed.Milliseconds);
            axEyMsewK.Enabled = true;
            this.progressBar.Value = 0;
            // Aborts every worker still held and empties TaoBaoBillManager, so a later stop click
            // returns at the first check.
            ProcessBillManager();
        }

        /// <summary>
        /// 转换为订单实体
        /// </summary>
        /// <param name="entity"></param>
        private void ConvertTaoBaoBill(DRARELOR.WayBill.Model.TAB_TAOBAO_BILLEntity entity)
        {
            // The count goes up before the null check, so a null entity still moves processedCount
            // toward progressBar.Maximum; if it did not, ProcessImport would never see the batch
            // end.
            lock (this)
            {
                processedCount++;
            }
            if (entity == null)
                return;

            var record = new DRARELOR_BILLEntityExtend();
            SetBillCode(record, GetTaobaoBillCode(entity));
            record.ORDER_TYPE = 1;

            //发件人
            SetSendMan(record, GetTaobaoName(entity));
            // The mobile number is used when present; otherwise the phone value is taken.
            SetSendPhone(record, IsEmptyText(GetTaobaoMobile(entity)) ? GetTaobaoPhone(entity) : GetTaobaoMobile(entity));
            SetSendProvince(record, GetTaobaoProvince(entity));
            SetSendCity(record, GetTaobaoCity(entity));
            SetSendCounty(record, GetTaobaoCounty(entity));
            // The address part is cut to its first 50 characters; for example, a 63-character
            // address keeps characters 0 to 49 and drops the other 13. The full send address is
            // then built from the province, city, county and this shortened part.
            SetLoadDeparture(record, GetTextLength(GetTaobaoAddress(entity)) > 50 ? SubstringText(GetTaobaoAddress(entity), 0, 50) : GetTaobaoAddress(entity));
            SetSendAddress(record, ConcatFourStrings(GetSendProvince(record), GetSendCity2(record), GetSendCounty(record), GetLoadDeparture(record)));

            //收件人
            SetReceiveMan(record, TrimText(GetTaobaoSendName(entity)));
            // A name containing "*" is stored as empty rather than as partial text.
            if (StringContains(GetReceiveMan(record), "*"))
                SetReceiveMan(record, string.Empty);
            SetReceivePhone(record, IsEmptyText(GetTaobaoSendMobile(entity)) ? GetSendPhone(entity) : GetTaobaoSendMobile(entity));
            // A phone containing "*" is likewise stored as empty.
            if (StringContains(GetReceivePhone(record), "*"))
                SetReceivePhone(record, string.Empty);
            SetReceiveProvince(record, GetSendProvince2(entity));
            SetReceiveCity(record, GetSendCity(entity));
            SetReceiveCounty(record, GetSendCounty2(entity));
            // The receiver address part follows the same 50-character limit as the sender address.
            SetLoadDestination(record, GetTextLength(GetSendAddress(entity)) > 50 ? SubstringText(GetSendAddress(entity), 0, 50) : GetSendAddress(entity));
            SetReceiveAddress(record, ConcatFourStrings(GetReceiveProvince(record), GetReceiveCity(record), GetReceiveCounty(record), GetLoadDestination(record)));

            SetGoodsName(record, "淘宝物品");
            SetSendDate(record, GetCurrentTime());
            SetSendSite(record, GetCompanyName(GetCurrentUser()));
            SetSendSiteId(record, ConvertToDecimal(GetCompanyId(GetCurrentUser())));
            SetCustomer(record, string.Empty);
            // All fee and payment amounts start at zero, so the flags and the payment type worked
            // out further down are based on these zeros.
            record.FEE_WEIGHT = 0;
            record.TRAN_FEE = 0;
            record.TOPAYMENT = 0;
            record.STORE_PRICE = 0;
            record.GOODS_PAYMENT = 0;
            SetReturnBillCode(record, string.Empty);
            SetTakeMan(record, string.Empty);
            record.INER_NUM = 0;

            //备注
            SetRemark(record, "淘宝运单导入");
            SetCreateUserName(record, TrimText(GetUserName(GetCurrentUser())));
            SetCreateSite(record, TrimText(GetCompanyCode(GetCurrentUser())));
            SetCreateOn(record, GetCurrentTime());

            //区域编号
            SetSendProvinceId(record, CommonValidate.GetAreaId((string)TrimText(GetSendProvince(record)), null));
            // Each area id is looked up from the trimmed name that was just stored on the record,
            // so these lookups must run after the setters above.
            SetSendCityId(record, CommonValidate.GetAreaId((string)TrimText(GetSendCity2(record)), null));
            SetSendCountyId(record, CommonValidate.GetAreaId((string)TrimText(GetSendCounty(record)), null));
            SetReceiveProvinceId(record, CommonValidate.GetAreaId((string)TrimText(GetReceiveProvince(record)), null));
            SetReceiveCityId(record, CommonValidate.GetAreaId((string)TrimText(GetReceiveCity(record)), null));
            SetReceiveCountyId(record, CommonValidate.GetAreaId((string)TrimText(GetReceiveCounty(record)), null));

            SetCreateUserNameId(record, ConvertToDecimal(GetUserId(GetCurrentUser())));
            SetCreateSiteId(record, ConvertToDecimal(GetCompanyId(GetCurrentUser())));

            // With STORE_PRICE set to 0 and an empty return bill code, both flags come out as 0
            // for every imported record.
            record.BL_STORE_PRICE = record.STORE_PRICE > 0 ? 1 : 0;
            record.BL_RETURN_BILL = GetTextLength(GetReturnBillCode(record)) > 0 ? 1 : 0;
            SetPaymentType(record, CommonValidate.BackPayMentType((string)GetCustomer(record), record.TOPAYMENT, record.GOODS_PAYMENT));

            // The message entity uses the same trimmed bill code as the record and is attached to
            // it, so it is added to pendingBills together with the record.
            var message = new DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity();
            SetMessageBillCode(message, TrimText(GetBillCode(record)));
            SetMessageCreateUserName(message, TrimText(GetUserName(GetCurrentUser())));
            SetMessageCreateSite(message, TrimText(GetCompanyName(GetCurrentUser())));
            SetMessageCreateOn(message, GetCurrentTime());
            message.SEND_SIGN_TYPE = 0;
            message.DISP_RECEIVE_TYPE = 0;
            message.DISP_DISPA_TYPE = 0;
            SetExtendBillMessage(record, message);

            // The record is appended only after it is fully filled, so readers that take the lock
            // never see a half-built record.
            lock (this)
            {
                pendingBills.Add(record);
            }
        }


        /// <summary>
        /// 显示已转换的淘宝订单
        /// </summary>
        /// <param name="obj"></param>
        void ProcessImport(object obj)
        {
            // Each converted bill code is removed from the memo text, so the memo is left holding
            // only codes that are not yet in pendingBills.
            lock (this)
            {
                foreach (var item in pendingBills)
                    SetControlText(this.billCodeMemo, TrimText(ReplaceText(GetControlText(this.billCodeMemo), GetBillCode(item), string.Empty)));
            }

            this.progressBar.Value = processedCount;
            this.errorCountLabel.Text = string.Empty;
            // The label is set to the number of converted records now waiting in pendingBills.
            this.errorCountLabel.Text = pendingBills.Count.ToString();

            lock (this)
            {
                // The grid is rebound only every 50 processed records and at the last one. For
                // example, with Maximum 120 it refreshes at 50, 100 and 120, and then scrolls to
                // the newest row.
                if (processedCount % 50 == 0 || processedCount == this.progressBar.Maximum)
                {
                    this.billGrid.DataSource = pendingBills;
                    RefreshGridData(this.billGrid);
                    MoveToLastRow(this.billGridView);
                }
            }

            // When processedCount reaches progressBar.Maximum, the batch is finished: axEyMsewK is
            // enabled again, the timer is stopped, its time is shown, and the workers are
            // released.
            if (processedCount == this.progressBar.Maximum)
            {
                axEyMsewK.Enabled = true;
                batchTimer.Stop();
                elapsedLabel.Text = string.Format("提取耗时：{0:00}分:{1:00}秒:{2:000}毫秒",
                    batchTimer.Elapsed.Minutes, batchTimer.Elapsed.Seconds, batchTimer.Elapsed.Milliseconds);
                ProcessBillManager();
            }
        }

        /// <summary>
        /// 终止管理的线程
        /// </summary>
        void ProcessBillManager()
        {
            if (TaoBaoBillManager.Count == 0)
                return;

            // The enumerator is used directly so that the finally block can dispose of it even if
            // the loop throws.
            var queueObj = TaoBaoBillManager.Values.GetEnumerator();//队列中的对象
            
            try
            {
                while (queueObj.MoveNext())
                {
                    // Each stored value is cast to GridRowSource; a value of another type would
                    // throw here, outside the inner try.
                    GridRowSource source = (GridRowSource)queueObj.Current;
                    try
                    {
                        // A failure while aborting one worker is logged and the loop goes on, so
                        // the other workers are still aborted.
                        AbortThread(GetRowsEnumerator(source));
                    }
                    catch (Exception ex)
                    {
                        LogException(ex);
                    }
                }
            }
            finally
            {
                IDisposable d = queueObj as IDisposable;

                if (d != null)
                {
                    d.Dispose();
                }
            }
            // The collection is cleared only after enumeration has finished, because changing a
            // standard .NET collection while it is being enumerated breaks the enumerator.
            TaoBaoBillManager.Clear(); //清除管理的线程
        }

        /// <summary>
        /// 提示要导入的订单
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        List<string> ValidateBillCodes(List<string> list)
        {
            List<ApplicationErrorInfo> ErrorList = new List<ApplicationErrorInfo>();
            List<string> filterList=new List<string>();

            // The checks run in order and stop at the first failure. A bag bill is rejected first.
            // A 10-character code must pass the electronic-bill check, and any other length must
            // pass the general bill-code check. After that, a code is rejected if it is already
            // signed, exists locally, or exists on the server. Each rejected code gets exactly one
            // error entry.
            for (int i = 0; i < list.Count; i++)
            {
                string bill = list[i];
                if (BillHelper.IsBagBill(bill))
                {
                    ErrorList.Add(new ApplicationErrorInfo()
                    {
                        BillCode = bill,
                        ErrorInfo = string.Format("{0}包号不用录单", bill)
                    });
                    continue;
                }
                else
                {
                    // Only the length decides which format check runs; a 10-character code is
                    // never passed to CommonValidate.IsBillCode.
                    if (bill.Length == 10)
                    {
                        if (!BillHelper.IsElecBill(bill))
                        {
                            ErrorList.Add(new ApplicationErrorInfo()
                            {
                                BillCode = bill,
                                ErrorInfo = string.Format("{0}不符合电子面单要求", bill)
                            });
                            continue;
                        }
                    }
                    else
                    {
                        if (!CommonValidate.IsBillCode(bill))
                        {
                            ErrorList.Add(new ApplicationErrorInfo()
                            {
                                BillCode = bill,
                                ErrorInfo = string.Format("{0}运单号不符合要求", bill)
                            });
                            continue;
                        }
                    }

                    string type = null;
                    if (SignBill.IsSignBill(bill, ref type))
                    {
                        ErrorList.Add(new ApplicationErrorInfo()
                        {
                            BillCode = bill,
                            ErrorInfo = string.Format("{0}运单已被签收，无法录单", bill)
                        });
                        continue;
                    }
                    else if (CommonValidate.ExistLocalBill(bill))
                    {
                        ErrorList.Add(new ApplicationErrorInfo()
                        {
                            BillCode = bill,
                            ErrorInfo = string.Format("{0}本地存在此运单，请勿重复录单", bill)
                        });
                        continue;
                    }
                    else if (CommonValidate.ExistServerBill(bill))
                    {
                        ErrorList.Add(new ApplicationErrorInfo()
                        {
                            BillCode = bill,
                            ErrorInfo = string.Format("{0}服务器已经存在此运单号码", bill)
                        });
                        continue;
                    }
                }
                // A code reaches this line only if it passed every check. Accepted codes keep
                // their input order, and entries of the list are not compared with each other.
                filterList.Add(bill);
            }

            // The error form opens without blocking, owned by this form, so the accepted codes are
            // returned at once; an empty input list returns an empty list and no form appears.
            if (ErrorList.Any())
            {
                FrmImportError error = new FrmImportError();
                error.ErrorList = ErrorList;
                error.Show(this);
            }
            return filterList;
        }
    }
}
