namespace DRARELOR.WayBill
{
    public partial class FrmWait
    {
        /// <summary>Construction hook run before InitializeComponent: the wait form needs no further set-up.</summary>
        private static void InitializeBase(FrmWait form)
        {
        }
    }

    public partial class FrmMessageBoxEnterBill
    {
        /// <summary>Construction hook run before InitializeComponent: the prompt needs no further set-up.</summary>
        private static void PrepareForm(FrmMessageBoxEnterBill form)
        {
        }
    }
}
