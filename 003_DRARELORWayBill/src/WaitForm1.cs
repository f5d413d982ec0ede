namespace DRARELOR.WayBill
{
    /// <summary>The wait form the import and picture forms name in their SplashScreenManager: the part's FrmWait.</summary>
    public class WaitForm1 : FrmWait
    {
    }
}

namespace DRARELOR.WayBill
{
    /// <summary>The wait form the image-modify form names: the part's FrmWait.</summary>
    public class WaitForm : FrmWait
    {
    }
}
