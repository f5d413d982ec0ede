namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : global::DotNet.WinForm.BaseForm
    {
        private void OpenCustomerImport(
            object sender,
            global::DevExpress.XtraBars.ItemClickEventArgs e
        )
        {
            if (global::DotNet.Utilities.App.IsDebug)
            {
                if (
                    global::System.StringExtensions.Equals(
                        global::DRARELOR.Scan.OperationEnvironment.GetStoreCode(),
                        "02100"
                    )
                )
                {
                    global::DotNet.Utilities.AppMessage.ShowMSG(
                        "上海总部不允许录单",
                        global::DotNet.Utilities.AppMessage.MSG0000,
                        global::System.Windows.Forms.MessageBoxButtons.OK
                    );
                    return;
                }
            }
            if (
                global::System.StringExtensions.Equals(
                    global::DRARELOR.Scan.OperationEnvironment.GetStoreCode(),
                    "88888"
                )
            )
            {
                global::DotNet.Utilities.AppMessage.ShowMSG(
                    "上海总部不允许录单",
                    global::DotNet.Utilities.AppMessage.MSG0000,
                    global::System.Windows.Forms.MessageBoxButtons.OK
                );
                return;
            }
            global::DRARELOR.WayBill.FrmImportDataDRARELORCustomer frmImportDataDRARELORCustomer =
                new global::DRARELOR.WayBill.FrmImportDataDRARELORCustomer();
            frmImportDataDRARELORCustomer.ParentRefrech = this;
            if (
                global::DotNet.WinForm.BaseForm.ShowDialogForm(frmImportDataDRARELORCustomer)
                == global::System.Windows.Forms.DialogResult.OK
            )
            {
                this.OnRefreshItemClick(null, null);
            }
            frmImportDataDRARELORCustomer.Dispose();
        }


        private void FormLoad(object sender, global::System.EventArgs e) { }


    }
}
