namespace DRARELOR.WayBill
{
    partial class FrmImageUpload 
    {
    }
}
