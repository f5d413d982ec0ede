namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer
    {
        /// <summary>The entry window that opened the import (it reloads its bills after an import).</summary>
        public FrmEnterBill ParentRefrech { get; set; }
    }
}
