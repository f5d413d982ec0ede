using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 本地Excel导单：构造及各部分调用的小方法
    /// </summary>
    public partial class FrmImportLocalExcel
    {
        public FrmImportLocalExcel()
        {
            InitializeComponent();
            CheckBillManager = new Hashtable();
            listComplete = new List<DrarelorPrintBillEntity>();
        }

        private static DateTime GetNow()
        {
            return DateTime.Now;
        }

        private static void ShowWaitForm(DevExpress.XtraSplashScreen.SplashScreenManager manager)
        {
            manager.ShowWaitForm();
        }

        /// <summary>
        /// 导入完成：关闭窗体并让调用方刷新列表
        /// </summary>
        private static void SetDialogResultOK(Form form)
        {
            form.DialogResult = DialogResult.OK;
        }

        private static string GetOrderNumber(DrarelorPrintBillEntity entity)
        {
            return entity.OrderNumber;
        }

        private static int ToInt32(double value)
        {
            return Convert.ToInt32(value);
        }

        private static string GetCity(BaiduAddressComponent component)
        {
            return component.city;
        }

        private static string GetExceptionMessage(Exception ex)
        {
            return ex.Message;
        }

        private static bool CheckIsDate(string text)
        {
            DateTime value;
            return DateTime.TryParse(text, out value);
        }

        /// <summary>
        /// 停止上一次联网补全省市区的线程
        /// </summary>
        private void StopCheckThreads()
        {
            if (CheckBillManager.Count == 0)
            {
                return;
            }
            foreach (LoadPrintMarkEntity entity in CheckBillManager.Values)
            {
                Thread thread = entity.Looker;
                if (thread != null && (thread.ThreadState == ThreadState.WaitSleepJoin || thread.ThreadState == ThreadState.Running))
                {
                    thread.Abort();
                }
            }
            CheckBillManager.Clear();
        }

        /// <summary>
        /// 联网补全一批之后：全部补全时把省市区写回本地库，关闭等待窗并结束导入
        /// </summary>
        private void OnCheckBatchDone(List<DrarelorPrintBillEntity> printBillEntities)
        {
            if (BillCodeCount != BillCodeIndex)
            {
                return;
            }
            marqueeProgressBar.Properties.Stopped = true;
            if (splashScreenManager.IsSplashFormVisible)
            {
                splashScreenManager.CloseWaitForm();
            }
            DrarelorPrintBillManager manager = new DrarelorPrintBillManager(DRARELOR.KDGJPrint.Utilities.Helper.DBConHelper.DbHelper);
            foreach (DrarelorPrintBillEntity entity in PrintBillEntities)
            {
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
            listComplete.AddRange(PrintBillEntities);
            TimeSpan span = DateTime.Now - StartDt;
            lblElapsed.Text = string.Format(" 耗时:{0}时{1}分{2}秒{3}毫秒", span.Hours, span.Minutes, span.Seconds, span.Milliseconds);
            btnImport.Enabled = true;
            SetDialogResultOK(this);
        }
    }
}
