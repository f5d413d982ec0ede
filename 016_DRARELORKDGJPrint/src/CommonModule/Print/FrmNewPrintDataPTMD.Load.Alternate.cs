/*
 * When the form loads, it starts gathering the print bills and hands back both the bills and an
 * error list through a callback. The callback moves onto the UI thread, closes the wait form,
 * sizes the progress bar, stores the bills, asks for a full preview and keeps the errors. Last, it
 * rebuilds the bill list by ID lookup.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Util;
using DRARELOR.KDGJPrint.Utilities;
using DRARELOR.KDGJPrint.Dal;
using DRARELOR.KDGJPrint.AddBillForm;
using DotNet.Model;
using BarcodeLib;
using ThoughtWorks.QRCode.Codec;
using Xilium.CefGlue.WindowsForms;
using Xilium.CefGlue;
using NPOI.XWPF.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.OpenXmlFormats.Dml.WordProcessing;
using NPOI.OpenXmlFormats.Dml;

namespace DRARELOR.KDGJPrint.CommonModule.Print
{
    /// <summary>
    /// 打印页面
    /// </summary>
    public partial class FrmNewPrintDataPTMD : BaseForm
    {
        /// <summary>
        /// 错误列表
        /// </summary>
        public List<object> errorList { get; set; }

        private void FrmNewPrintDataPTMD_Load(object sender, EventArgs e)
        {

            InitNewOrderPrint((callback_list, callback_errorlist) =>
            {
                // BeginInvoke queues the work onto the form's UI thread, because the callback may
                // run on another thread and controls must only be touched from the UI thread.
                this.BeginInvoke((EventHandler)delegate
                {
                    if (splashScreenManagerLogin != null && splashScreenManagerLogin.IsSplashFormVisible)
                    {
                        splashScreenManagerLogin.CloseWaitForm();
                    }
                    List<DrarelorNewOrderPrintBillEntity> matchedList = new List<DrarelorNewOrderPrintBillEntity>();
                    // The progress bar's range is one step per bill, starting from zero.
                    pb_Print.Maximum = callback_list.Count;
                    pb_Print.Value = 0;
                    printBillList = callback_list;
                    // The full preview is requested after printBillList is assigned and before the
                    // ID matching below replaces it.
                    dis.PrintEx(grproLib.GRPrintGenerateStyle.grpgsPreviewAll, false);
                    errorList = callback_errorlist;
                    foreach (var item in callback_list)
                    {
                        DrarelorNewOrderPrintBillEntity printBill = new DrarelorNewOrderPrintBillEntity();
                        if (printBillList != null)
                        {
                            // Find returns the first entry with an equal ID, or null when there is
                            // none.
                            printBill = printBillList.Find(x => x.ID == item.ID);
                        }
                        if (printBill != null)
                        {
                            matchedList.Add(printBill);
                        }
                    }
                    // Callback items whose ID matches nothing are dropped. An ID that appears
                    // twice adds its first match twice.
                    printBillList = matchedList;
                });
            });
        }
    }
}
