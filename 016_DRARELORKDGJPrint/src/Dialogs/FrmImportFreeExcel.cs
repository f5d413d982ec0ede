using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Properties;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 导入任意格式的 Excel：选文件，读出表格，再到列对应窗体里对应列并导入
    /// </summary>
    public class FrmImportFreeExcel : XtraForm
    {
        private LabelControl lblFile;
        private TextEdit txtFile;
        private SimpleButton btnOpenExcel;
        private SimpleButton btnNext;

        public FrmImportFreeExcel()
        {
            InitializeComponent();
        }

        private void BtnOpenExcelClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = Resources.FrmImportFreeExcel_BtnOpenExcelClick_Excel文件___xls___xlsx___csv })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    txtFile.Text = dialog.FileName;
                }
            }
        }

        private void BtnNextClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtFile.Text))
            {
                XtraMessageBox.Show("请选择要导入的Excel文件", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataTable dt = ExcelHelper.ExcelToDataTable(txtFile.Text, 0, null);
            List<string> columns = dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            using (FrmSelectFieldForImportFreeExcel frm = new FrmSelectFieldForImportFreeExcel(dt, columns))
            {
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void InitializeComponent()
        {
            this.lblFile = new LabelControl();
            this.txtFile = new TextEdit();
            this.btnOpenExcel = new SimpleButton();
            this.btnNext = new SimpleButton();
            this.SuspendLayout();
            this.lblFile.Location = new Point(16, 23);
            this.lblFile.Text = "Excel文件";
            this.txtFile.Location = new Point(80, 20);
            this.txtFile.Size = new Size(260, 20);
            this.txtFile.Properties.ReadOnly = true;
            this.btnOpenExcel.Location = new Point(348, 18);
            this.btnOpenExcel.Size = new Size(70, 24);
            this.btnOpenExcel.Text = "选择文件";
            this.btnOpenExcel.Click += new EventHandler(this.BtnOpenExcelClick);
            this.btnNext.Location = new Point(348, 56);
            this.btnNext.Size = new Size(70, 24);
            this.btnNext.Text = "下一步";
            this.btnNext.Click += new EventHandler(this.BtnNextClick);
            this.ClientSize = new Size(436, 96);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnOpenExcel);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "导入Excel";
            this.ResumeLayout(false);
        }
    }
}
