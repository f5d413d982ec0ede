/*
 * Handles the end of an Excel bill import in the form, along with stopping its check threads,
 * starting an import from a chosen file, downloading a template and disposal. ImportCompleted
 * finishes a run only once BillCodeIndex equals BillCodeCount. It then writes each bill's receive
 * province, city and county back to storage by order number, records the bills in listComplete and
 * shows the time elapsed since StartDt. btnImport_Click validates the path in dtf before handing
 * it to kpp9OdSVEUqyOP3WiXL1, and keeps AtA5Rs7SL disabled while it runs.
 */
namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DRARELOR.KDGJPrint.AddBillForm;
    using DRARELOR.KDGJPrint.Manager;
    using DRARELOR.KDGJPrint.Model;

    public partial class FrmImportLocalExcel : BaseForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportCompleted(object state)
        {
            // The wait form is closed on every call, even one that returns early below.
            if (dti.IsSplashFormVisible)
            {
                dti.CloseWaitForm();
            }
            // Returning here while BillCodeIndex is behind BillCodeCount leaves the finishing
            // steps to the call that sees the counts match.
            if (BillCodeCount != BillCodeIndex)
            {
                return;
            }
            dtg.Properties.Stopped = true;
            // Going through dtg.Invoke runs yUrxyogvY on the thread that owns dtg.
            dtg.Invoke(new Action(yUrxyogvY));
            if (dti.IsSplashFormVisible)
            {
                dti.CloseWaitForm();
            }
            vHnNlISbXeO93gdmDYwp();
            // The write-back is skipped when there are no bills or listComplete already has as
            // many entries; for example, 10 bills and 10 completed means nothing is written.
            if (PrintBillEntities.Any() && listComplete.Count != PrintBillEntities.Count)
            {
                DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
                // When the source list has the same count, its entries replace PrintBillEntities,
                // so the stored values come from PrintSourceBillList.
                if (PrintSourceBillList.Count == PrintBillEntities.Count)
                {
                    PrintBillEntities.Clear();
                    PrintBillEntities.AddRange(PrintSourceBillList);
                }
                foreach (DrarelorPrintBillEntity entity in PrintBillEntities)
                {
                    if (entity != null)
                    {
                        // Each non-null bill sets its receive region fields and a modified time on
                        // the rows whose OrderNumber matches its own.
                        List<KeyValuePair<string, object>> setValues = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveProvince, entity.ReceiveProvince),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCity, entity.ReceiveCity),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldReceiveCounty, entity.ReceiveCounty),
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldModifiedOn, DateTime.Now)
                        };
                        List<KeyValuePair<string, object>> whereValues = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>(DrarelorPrintBillEntity.FieldOrderNumber, entity.OrderNumber)
                        };
                        manager.SetProperty(whereValues, setValues);
                    }
                }
                // Appending every written bill makes the count check above match on a later call
                // with the same lists.
                listComplete.AddRange(PrintBillEntities);
            }
            Thread.Sleep(500);
            // The span is taken after the 500 ms pause, so the pause is included in the shown
            // time.
            TimeSpan span = DateTime.Now - StartDt;
            Fusbbkr0L.Text = string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", span.Hours, span.Minutes, span.Seconds, span.Milliseconds);
            if (dti != null && dti.IsSplashFormVisible)
            {
                EY2n5XtCS.Enabled = true;
                T1ZvSsSbKcDNTJP4YJim(dti);
            }
            // EY2n5XtCS is re-enabled whether or not the wait form was still showing.
            EY2n5XtCS.Enabled = true;
            dtt(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StopCheckThreads()
        {
            if (CheckBillManager.Count == 0)
            {
                return;
            }
            foreach (LoadPrintMarkEntity entity in CheckBillManager.Values)
            {
                // Each thread from dtx that is running or in WaitSleepJoin is aborted, and every
                // thread is then passed to DfLSRtSVFuwQGcAQb93m.
                Thread thread = dtx(entity);
                if (thread.ThreadState == ThreadState.WaitSleepJoin || thread.ThreadState == ThreadState.Running)
                {
                    thread.Abort();
                }
                DfLSRtSVFuwQGcAQb93m(thread);
            }
            // Clearing waits until after the loop, because the loop is still enumerating
            // CheckBillManager.Values.
            CheckBillManager.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The button stays disabled during the import and is re-enabled on every exit
                // path, including the validation returns and the catch.
                AtA5Rs7SL.Enabled = false;
                // Trimming first means a path made only of whitespace is rejected.
                if (string.IsNullOrEmpty(dtf.Text.Trim()))
                {
                    XtraMessageBox.Show("请选择录单模板", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    AtA5Rs7SL.Enabled = true;
                    return;
                }
                if (!File.Exists(dtf.Text))
                {
                    XtraMessageBox.Show("选中文件不存在，请重新选择导入Excel文件", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    AtA5Rs7SL.Enabled = true;
                    return;
                }
                if (string.IsNullOrEmpty(dtf.Text))
                {
                    XtraMessageBox.Show("请选择Excel文件", DotNet.Utilities.AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    AtA5Rs7SL.Enabled = true;
                }
                else
                {
                    // The import runs inside the try, so anything it throws goes to
                    // ProcessException.
                    kpp9OdSVEUqyOP3WiXL1(dtf.Text);
                }
                AtA5Rs7SL.Enabled = true;
            }
            catch (Exception exception)
            {
                ProcessException(exception);
                AtA5Rs7SL.Enabled = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDownloadTemplate_Click(object sender, EventArgs e)
        {
            // The argument is a fixed template name.
            CnFwIqSV9D4jkHi3vVuN("普通订单导入模板");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EmptyHandler(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The field is disposed only when disposing is true, before the base form is disposed.
            if (disposing && t4FMk4bNV != null)
            {
                t4FMk4bNV.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
