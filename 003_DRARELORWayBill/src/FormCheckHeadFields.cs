namespace DRARELOR.WayBill
{
    // The grid check-header helper (DotNet.WinForm.GridViewCheckHeadUtil: header check box that
    // checks every row) each picture/bill list form keeps for its grid.
    public partial class FrmBillIdentification { private DotNet.WinForm.GridViewCheckHeadUtil GridCheckUtil; }
    public partial class FrmBillPicture { private DotNet.WinForm.GridViewCheckHeadUtil GridCheckUtil; }
    public partial class FrmImageUpload { private DotNet.WinForm.GridViewCheckHeadUtil GridCheckUtil; }
}
