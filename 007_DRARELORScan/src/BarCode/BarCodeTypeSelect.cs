/*
 * Reads the stored BarcodeType setting and passes open and close requests to BarCodeInterop when
 * the setting is DRARELORBarCode. Open and close each re-read the setting first, so a changed
 * value takes effect on the next call. Opening first kills leftover processes named barcode.
 * Closing asks RemainingQTY for a count but gives up after 1.5 seconds.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using DRARELOR.Scan.Utilities;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.Threading;
using DRARELOR.Scan.BarCode;
using System.Diagnostics;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.Scan.BarCode
{
    public static class BarCodeTypeSelect
    {
        /// <summary>
        /// Holds the value read by the latest BarCodeType call; null or any other value matches no
        /// case below.
        /// </summary>
        private static string barcodeType;
        private static SqLiteHelper dbHelperForDrarelorScan = new SqLiteHelper(DrarelorDataBaseUtil.DrarelorScanSqliteConnection);

        /// <summary>
        /// 扫描
        /// </summary>
        private static void BarCodeType()
        {
            BaseParameterManager bm = new BaseParameterManager(dbHelperForDrarelorScan);
            barcodeType = bm.GetParameter("BarcodeType", "ComboBoxEdit", "cmScanType");
        }

        /// <summary>
        /// 打开扫描头
        /// </summary>
        public static void OpenBarcode()
        {
            BarCodeType();
            try
            {
                // Only DRARELORBarCode is handled; any other stored value makes open and close do
                // nothing.
                switch (barcodeType)
                {
                    case "DRARELORBarCode":
                        EndProcess();//关闭进程
                        BarCodeInterop.OpenBarcode();
                        break;

                }
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
            }
        }

        /// <summary>
        /// 关闭扫描
        /// </summary>
        public static int CloseBarcode()
        {
            BarCodeType();
            int Quantity = 0;
            try
            {
                switch (barcodeType)
                {
                    case "DRARELORBarCode":
                        // RemainingQTY can block indefinitely on its UDP receive, so it runs on a
                        // task and this method waits at most 1.5 seconds. On timeout it returns 0
                        // while the task stays blocked in the background.
                        var t = Task.Factory.StartNew(() =>
                        {
                            Quantity = BarCodeInterop.RemainingQTY();
                        });
                        if (!t.Wait(TimeSpan.FromSeconds(1.5)))
                        {
                            Quantity = 0;
                        }                 
                       break;
                }

                return Quantity;
            }
            catch (Exception ex)
            {
                LogUtil.WriteLog(ex);
                // An exception inside RemainingQTY comes out of Wait as an AggregateException and
                // is caught here. Quantity was never assigned in that case, so the method returns
                // 0.
                return Quantity;
            }
            
        }

        /// <summary>
        /// 退出扫描
        /// </summary>
        public static void CloseFirmBarCode()
        {
            BarCodeInterop.CloseFirmBarCode();
            // The caller is blocked for 500 ms after confirm_close is sent, and nothing checks
            // that the scanner actually exited.
            System.Threading.Thread.Sleep(500);
        }

        /// <summary>
        /// 结束进程
        /// </summary>
        private static void EndProcess()
        {
            Process[] name = Process.GetProcesses();
            for (int i = 0; i < name.Length; i++)
            {
                // Only processes whose name lowercases to exactly barcode match. Each match is
                // killed and then followed by a 2-second pause, so three matches delay the open by
                // 6 seconds.
                if (name[i].ProcessName.ToString().ToLower() == "barcode")
                {
                    name[i].Kill();
                    System.Threading.Thread.Sleep(2000);
                }
            }
        }
    }
}
