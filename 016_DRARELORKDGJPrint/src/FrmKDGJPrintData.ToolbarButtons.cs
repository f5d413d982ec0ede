/*
 * Handles toolbar actions of the print data form: it imports a local Excel file through a modal
 * dialog and then reloads the data, opens the help page, and releases the form's component
 * container when the form is disposed.
 */
using System.Windows.Forms;
using DRARELOR.KDGJPrint.AddBillForm;
using DRARELOR.KDGJPrint.CommonModule.Import;
using DevExpress.XtraBars;

namespace DRARELOR.KDGJPrint
{
    public partial class FrmKDGJPrintData : BaseForm
    {
        private void retrunExcelButton_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmImportLocalExcel form = new FrmImportLocalExcel();
            // Setting the owner keeps the import dialog above this form.
            form.Owner = this;
            if (form.ShowDialog() == DialogResult.OK)
            {
                QueryData(); // 更新面单数据
            }
            form.Dispose();
            // This runs whatever the dialog result, so even a cancelled import refreshes the data.
            QueryData();
        }
        private void toolStripButtonClear_ItemClick(object sender, ItemClickEventArgs e)
        {

        }
        private void toolStripButtonHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Process.Start passes the URL to the system's default handler.
            System.Diagnostics.Process.Start("http://docs.example/gw/help.html");
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not when called from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
