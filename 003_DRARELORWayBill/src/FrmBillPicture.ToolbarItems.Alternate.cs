/*
 * Handles toolbar clicks on the picture form. Three handlers write the picture grid through a new
 * GridExporter as Excel, PDF or HTML. One shows local IP information, and one empties the local
 * SQLite picture table and then reloads the images. Dispose releases the designer components
 * before the base form.
 */
using DotNet.WinForm;
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using System.Data.SqlClient;

namespace DRARELOR.WayBill
{
    public partial class FrmBillPicture : BaseForm
    {
        private void OnPrintPicturesClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Writes the current picture grid view out as an Excel file.
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Excel, this.gridControl, this.pictureGridView);
        }

        private void OnExportPicturesClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Pdf, this.gridControl, this.pictureGridView);
        }

        private void OnImportPicturesClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new Export.GridExporter().Export(ExportFormat.ExportFormat.Html, this.gridControl, this.pictureGridView);
        }

        private void OnShowInfoClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A failure while gathering the IP information is only logged, so the user sees no
            // message box.
            try
            {
                MessageBox.Show(GetLocalIpInfo(), AppMessage.MSG0000);
            }
            catch (Exception ex)
            {
                WriteExceptionLog(ex);
            }
        }

        private void BtnClear_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // The SQLite path comes from the local database setting, and the delete has no
                // WHERE clause, so every picture row is removed.
                SqLiteHelper db = new SqLiteHelper((string)DotNetSettings.GetInstance().SettingLocalDatabase);
                string sql = "delete from " + DRARELOR_BILL_PICTUREEntity.TableName;
                db.ExecuteNonQuery(sql);
                // Reloading after the delete makes the form show the emptied table.
                this.LoadImage();
                MessageBox.Show("成功清空数据。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                // Any exception ends here with a failure message and is not logged.
                MessageBox.Show("数据清空失败。", AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container can be null when the designer created none.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
