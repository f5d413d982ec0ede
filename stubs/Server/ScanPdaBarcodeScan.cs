// Stand-in for the PDA interface's scan uploads of the wired barcode-gun scans (007 FrmBarcodeReaderScan's 到件, 收件, 发件,
// 派件, 集包, 问题件, 留仓件 pages) and of 退件扫描 (FrmReturnScan), written from 007 UploadData: the optype names the scan table
// (COME, REC, SEND, DISP, BAG, PROBLEM, REMAIN, RETURN); the records are kept as ScanPdaScan keeps them, under
// DataDir/scan/scan_<optype>.json. A return-scan record names its bill code BillCode (the entity's property).
namespace StubServer
{
    public class ScanPdaCome : ScanPdaScan { public override string OpType => "COME"; }
    public class ScanPdaRec : ScanPdaScan { public override string OpType => "REC"; }
    public class ScanPdaSend : ScanPdaScan { public override string OpType => "SEND"; }
    public class ScanPdaDisp : ScanPdaScan { public override string OpType => "DISP"; }
    public class ScanPdaBag : ScanPdaScan { public override string OpType => "BAG"; }
    public class ScanPdaProblem : ScanPdaScan { public override string OpType => "PROBLEM"; }
    public class ScanPdaRemain : ScanPdaScan { public override string OpType => "REMAIN"; }

    public class ScanPdaReturn : ScanPdaScan
    {
        public override string OpType => "RETURN";
        protected override string BillCodeField => "BillCode";
    }
}
