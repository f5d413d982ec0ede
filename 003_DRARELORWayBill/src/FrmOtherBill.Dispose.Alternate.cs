namespace DRARELOR.WayBill
{
    public partial class FrmOtherBill : DotNet.WinForm.BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (IsDebugMode() || disposing)
            {
                if (this.components != null)
                {
                    DisposeResource(this.components);
                }
            }
            DisposeForm(this, disposing);
        }
    }
}
