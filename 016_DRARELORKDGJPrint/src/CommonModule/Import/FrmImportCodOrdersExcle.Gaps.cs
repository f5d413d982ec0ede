using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 代收货款Excel订单导入：构造及各部分调用、却没有一个文件写出的小方法（按调用处写成）
    /// </summary>
    public partial class FrmImportCodOrdersExcle
    {
        private delegate void CheckBillFinishedHandler(string code);

        public FrmImportCodOrdersExcle()
        {
            InitializeComponent();
        }

        /// <summary>一个线程补全完一批：全部完成时写回本地库</summary>
        private void CheckBillFinished(string code)
        {
            CheckBill(code);
        }

        /// <summary>联网补全了一单：进度前进一格</summary>
        private void UpdateBillTo(DrarelorPrintBillEntity entity)
        {
            marqueeProgressBarControl.EditValue = Convert.ToInt32(marqueeProgressBarControl.EditValue) + 1;
        }

        /// <summary>没有选店铺时的提示</summary>
        private string GetShopTip()
        {
            return "请选择店铺";
        }

        private static string TrimText(string text)
        {
            return text.Trim();
        }

        private static void ClearBills(List<DrarelorPrintBillEntity> bills)
        {
            bills.Clear();
        }

        private static RepositoryItemMarqueeProgressBar GetProgressProperties(DevExpress.XtraEditors.MarqueeProgressBarControl bar)
        {
            return bar.Properties;
        }

        private static void SetProgressStopped(RepositoryItemMarqueeProgressBar properties, bool stopped)
        {
            properties.Stopped = stopped;
        }

        private static void DoEvents()
        {
            Application.DoEvents();
        }

        private static void RefreshForm(Form form)
        {
            form.Refresh();
        }

        /// <summary>验证：用关联的程序打开选中的Excel</summary>
        private static void OpenFile(string path)
        {
            System.Diagnostics.Process.Start(path);
        }

        private static void DownloadExcelTemplate(string templateName)
        {
            DownloadTemplate.DownloadExcelTemplate(templateName);
        }

        /// <summary>清空进度条文字</summary>
        private void ClearProgressText()
        {
            marqueeProgressBarControl.Text = string.Empty;
        }

        /// <summary>补全写回后刷新列表</summary>
        private void RefreshGrid()
        {
            FormatGridColumns();
        }
    }
}
