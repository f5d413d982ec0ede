using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DotNet.Utilities;
using DRARELOR.KDGJPrint.Utilities;

namespace DRARELOR.KDGJPrint
{
    /// <summary>
    /// 地址簿 Excel 导入：选择文件，读出表格后交给 FrmSelectFieldForSendMan 对应列并导入
    /// </summary>
    public class FrmImportExcelForSendMan : AddBillForm.BaseForm
    {
        /// <summary>
        /// 选择的 Excel 文件(为空时打开文件对话框)
        /// </summary>
        public string FileName { get; set; }

        public FrmImportExcelForSendMan()
        {
            this.Name = "FrmImportExcelForSendMan";
            this.Text = "导入地址簿";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// 选择文件并导入；导入成功返回 OK
        /// </summary>
        public new DialogResult ShowDialog()
        {
            if (string.IsNullOrEmpty(FileName))
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Title = "选择地址簿 Excel 文件";
                    dialog.Filter = "Excel文件(*.xls;*.xlsx)|*.xls;*.xlsx";
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return DialogResult.Cancel;
                    }
                    FileName = dialog.FileName;
                }
            }
            DataTable table = ExcelHelper.ExcelToDataTable(FileName, 0, null);
            if (table == null || table.Rows.Count == 0)
            {
                XtraMessageBox.Show("Excel 中没有可导入的数据", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return DialogResult.Cancel;
            }
            using (FrmSelectFieldForSendMan frmSelectField = new FrmSelectFieldForSendMan(table))
            {
                return frmSelectField.ShowDialog();
            }
        }
    }
}
