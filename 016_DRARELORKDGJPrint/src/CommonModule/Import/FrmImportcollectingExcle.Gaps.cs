using System;
using System.Collections;
using System.Collections.Generic;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Model;

namespace DRARELOR.KDGJPrint.CommonModule.Import
{
    /// <summary>
    /// 代收货款Excel导入：构造及各部分调用、却没有一个文件写出的小方法和闭包类（按调用处写成）
    /// </summary>
    public partial class FrmImportcollectingExcle
    {
        public FrmImportcollectingExcle()
        {
            InitializeComponent();
            CheckBillManager = new Hashtable();
            StartDt = DateTime.Now;
            PrintBillEntities = new List<DrarelorPrintBillEntity>();
            PrintSourceBillList = new List<DrarelorPrintBillEntity>();
            listComplete = new List<DrarelorPrintBillEntity>();
        }

        /// <summary>联网补全了一单：进度前进一格</summary>
        private void StepProgress()
        {
            marqueeProgressBar.EditValue = Convert.ToInt32(marqueeProgressBar.EditValue) + 1;
        }

        /// <summary>验证：用关联的程序打开选中的Excel</summary>
        private void ProcessImportBill(string path)
        {
            System.Diagnostics.Process.Start(path);
        }

        private void DownLoadTemplate(string templateName)
        {
            DownloadTemplate.DownloadExcelTemplate(templateName);
        }

        /// <summary>一单补全完（加入待写回列表之后）</summary>
        private sealed class BillCheckState
        {
            public FrmImportcollectingExcle form;
            public DrarelorPrintBillEntity entity_;

            public void StepProgress()
            {
                form.StepProgress();
            }
        }

        /// <summary>收件省市区补全之后</summary>
        private sealed class ReceiveAreaState
        {
            public BillCheckState bill;
            public DrarelorPrintBillEntity entity;

            public void StepProgress()
            {
                bill.form.StepProgress();
            }
        }

        /// <summary>寄件省市区补全之后</summary>
        private sealed class SendAreaState
        {
            public BillCheckState bill;
            public DrarelorPrintBillEntity entity;

            public void StepProgress()
            {
                bill.form.StepProgress();
            }
        }
    }
}
