using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.Client.ScanForm
{
    // The screens that MenuEnum names and MainFormNewService's menu entries open (MainUIUtil.LoadModuleTab),
    // each the plain MenuScanForm under the scan kind its name and menu title give.

    /// <summary>网点称重到件</summary>
    public class FrmScanComeNew : MenuScanForm
    {
        public FrmScanComeNew(IScanService scan) : base(scan, true, false, ScanKinds.ComeBill) { }
    }

    /// <summary>网点批量发件</summary>
    public class FrmScanSiteSend : MenuScanForm
    {
        public FrmScanSiteSend(IScanService scan) : base(scan, false, false, ScanKinds.SendBill) { }
    }

    /// <summary>中心出港装车</summary>
    public class FrmScanCenterSend : MenuScanForm
    {
        public FrmScanCenterSend(IScanService scan) : base(scan, false, false, ScanKinds.SendBill) { }
    }

    /// <summary>中心称重到件</summary>
    public class FrmScanCenterCome : MenuScanForm
    {
        public FrmScanCenterCome(IScanService scan) : base(scan, true, false, ScanKinds.ComeBill) { }
    }

    /// <summary>中心进港卸车</summary>
    public class FrmCrazyScanCenterCome : MenuScanForm
    {
        public FrmCrazyScanCenterCome(IScanService scan) : base(scan, false, false, ScanKinds.ComeBill) { }
    }

    /// <summary>中心回流件</summary>
    public class FrmScanReturn : MenuScanForm
    {
        public FrmScanReturn(IScanService scan) : base(scan, false, false, ScanKinds.ReturnBill) { }
    }

    /// <summary>中心转仓扫描</summary>
    public class FrmScanPlatformTransfer : MenuScanForm
    {
        public FrmScanPlatformTransfer(IScanService scan) : base(scan, false, false, ScanKinds.CenterTransferScan) { }
    }

    /// <summary>到派扫描: arrival, then dispatch to the courier.</summary>
    public class FrmComeDispatch : MenuScanForm
    {
        public FrmComeDispatch(IScanService scan) : base(scan, false, true, ScanKinds.ComeBill, ScanKinds.Dispatch) { }
    }

    /// <summary>退件扫描</summary>
    public class FrmScanBack : MenuScanForm
    {
        public FrmScanBack(IScanService scan) : base(scan, false, false, ScanKinds.Back) { }
    }

    /// <summary>接驳站扫描</summary>
    public class FrmScanSortingNew : MenuScanForm
    {
        public FrmScanSortingNew(IScanService scan) : base(scan, false, false, ScanKinds.TRANSHIP) { }
    }

    /// <summary>智能到派</summary>
    public class FrmAutoComeDispath : MenuScanForm
    {
        public FrmAutoComeDispath(IScanService scan) : base(scan, false, true, ScanKinds.IntelligentScan) { }
    }
}
