using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.Manager;
using DRARELOR.KDGJPrint.Model;
using DRARELOR.KDGJPrint.Utilities.Helper;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 标签打印次数查询：按运单号统计打印完成记录
    /// </summary>
    public class FrmDrarelorSearchPrintMark : BaseForm
    {
        private TextEdit txtBillCode;
        private SimpleButton btnSearch;
        private LabelControl lblResult;

        public FrmDrarelorSearchPrintMark()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // the prints the print code records (DRARELOR_PRINT_BILL_COMPLETE, one row a printed bill)
                Business.DrarelorPrintBillCompleteManager manager = new Business.DrarelorPrintBillCompleteManager(DBConHelper.DbHelper);
                int count = manager.GetDataTable(new KeyValuePair<string, object>(DrarelorPrintBillCompleteEntity.FieldBillCode, txtBillCode.Text.Trim())).Rows.Count;
                lblResult.Text = "打印次数：" + count;
            }
            catch (Exception ex)
            {
                ProcessException(ex);
            }
        }

        private void InitializeComponent()
        {
            this.txtBillCode = new TextEdit();
            this.btnSearch = new SimpleButton();
            this.lblResult = new LabelControl();
            this.SuspendLayout();
            this.txtBillCode.Location = new Point(20, 20);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new Size(200, 24);
            this.btnSearch.Location = new Point(230, 19);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(80, 26);
            this.btnSearch.Text = "查询";
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            this.lblResult.Location = new Point(20, 60);
            this.lblResult.Name = "lblResult";
            this.ClientSize = new Size(330, 100);
            this.Controls.Add(this.txtBillCode);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblResult);
            this.Name = "FrmDrarelorSearchPrintMark";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "标签打印次数查询";
            this.ResumeLayout(false);
        }
    }
}
