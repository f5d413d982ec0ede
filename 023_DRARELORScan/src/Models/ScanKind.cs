/*
 * Defines ScanKinds, the scan types. In it, 0 to 25 and 46 carry Chinese Descriptions, several
 * aliases reuse the values of Receipt, SendBill, ComeBill and Dispatch, and 100 up to RemoteCharge
 * = 999 form a further range. Also defines ScanResults, the result codes 1 to 6, which has no zero
 * member.
 */
using System.ComponentModel;

namespace DRARELOR.Scan.Models
{
    /// <summary>
    /// 扫描类型
    /// </summary>
    public enum ScanKinds
    {
        /// <summary>
        /// 未知
        /// </summary>
        [Description(@"未知")]
        None = 0,
        /// <summary>
        /// 收件
        /// </summary>
        [Description(@"收件")]
        Receipt = 1,

        /// <summary>
        /// 发件
        /// </summary>
        [Description(@"发件")]
        SendBill = 2,

        /// <summary>
        /// 到件
        /// </summary>
        [Description(@"到件")]
        ComeBill = 3,

        /// <summary>
        /// 派件
        /// </summary>
        [Description(@"派件")]
        Dispatch = 4,

        /// <summary>
        /// 签收
        /// </summary>
        [Description(@"签收")]
        Sign = 5,

        /// <summary>
        /// 发包
        /// </summary>
        [Description(@"发包")]
        SendBag = 6,

        /// <summary>
        /// 到包
        /// </summary>
        [Description(@"到包")]
        ComeBag = 7,

        /// <summary>
        /// 发车
        /// </summary>
        [Description(@"发车")]
        SendCar = 8,

        /// <summary>
        /// 到车
        /// </summary>
        [Description(@"到车")]
        ComeCar = 9,

        /// <summary>
        /// 发航空
        /// </summary>
        [Description(@"发航空")]
        SendAir = 10,

        /// <summary>
        /// 到航空
        /// </summary>
        [Description(@"到航空")]
        ComeAir = 11,

        /// <summary>
        /// 退件
        /// </summary>
        [Description(@"退件")]
        Back = 12,

        /// <summary>
        /// 留仓件
        /// </summary>
        [Description(@"留仓件")]
        Stay = 13,

        /// <summary>
        /// 其它
        /// </summary>
        [Description(@"其它")]
        Other = 14,

        /// <summary>
        /// 问题件
        /// </summary>
        [Description(@"问题件")]
        Problem = 15,

        /// <summary>
        /// 录单
        /// </summary>
        [Description(@"录单")]
        Input = 16,

        /// <summary>
        /// 到发
        /// </summary>
        [Description(@"到发")]
        ComeToSend = 17,

        /// <summary>
        /// 转单
        /// </summary>
        [Description(@"转单")]
        TRANS = 18,

        /// <summary>
        /// 退件派
        /// </summary>
        [Description(@"退件派")]
        BackDispatch = 19,

        /// <summary>
        /// 回流件
        /// </summary>
        [Description(@"回流件")]
        ReturnBill = 20,

        /// <summary>
        /// 开始装车
        /// </summary>
        [Description(@"开始装车")]
        StartTruck = 21,

        /// <summary>
        /// 完成装车计划
        /// </summary>
        [Description(@"完成装车计划")]
        FinishedTruck = 22,

        /// <summary>
        /// 开始发车计划
        /// </summary>
        [Description(@"开始发车计划")]
        SiteStartTruck = 23,

        /// <summary>
        /// 完成装车计划
        /// </summary>
        [Description(@"完成装车计划")]
        SiteFinishedTruck = 24,
        /// <summary>
        /// 智能到派
        /// </summary>
        [Description(@"智能到派")]
        IntelligentScan = 25,
        /// <summary>
        /// 中心转仓扫描
        /// </summary>
        [Description(@"中心转仓扫描")]
        CenterTransferScan = 46,

        // 导入（FrmImport、ImportParseHelper、ImportCheckFactory、ImportHelper、CommonCheck）的四种类型：
        // 同一份模版的列、校验器与编号（1:收件 2:发件 3:中转 4:三检）表明它们是上面四个取值的别名
        [Description(@"收件")]
        IN = Receipt,
        /// <summary>
        /// Receive joins IN and 揽件 at the value 1. Parsing any of these names yields Receipt's
        /// value, but converting 1 back to a name returns one of the four, and which one is not
        /// specified.
        /// </summary>
        [Description(@"收件")]
        Receive = Receipt,
        [Description(@"收件")]
        揽件 = Receipt,
        /// <summary>
        /// OUT, Returnee, 发件, Send and 发件扫描 all equal 2, giving SendBill five alias names for one
        /// stored value.
        /// </summary>
        [Description(@"发件")]
        OUT = SendBill,
        [Description(@"发件")]
        Returnee = SendBill,
        [Description(@"发件")]
        发件 = SendBill,
        // 发件界面（FrmScanSendNew、FrmScanSendToCenterNew、FrmScanSendToCenterNoLineNew）的发件扫描
        [Description(@"发件")]
        Send = SendBill,
        /// <summary>
        /// Like Send, this name parses to 2, so records saved from any of these names are
        /// indistinguishable afterwards.
        /// </summary>
        [Description(@"发件")]
        发件扫描 = SendBill,
        /// <summary>
        /// TRANSHIP, Signin and 到件 all equal 3, the value of ComeBill.
        /// </summary>
        [Description(@"到件")]
        TRANSHIP = ComeBill,
        [Description(@"到件")]
        Signin = ComeBill,
        [Description(@"到件")]
        到件 = ComeBill,
        /// <summary>
        /// THREECHECK and 派件 both equal 4, so a stored 4 reads back under the same value as
        /// Dispatch.
        /// </summary>
        [Description(@"派件")]
        THREECHECK = Dispatch,
        [Description(@"派件")]
        派件 = Dispatch,

        // 扫描界面（021）用到的取值
        CengHuan = 100,
        /// <summary>
        /// Values from 100 to 141 leave gaps at 108, 113, 119, 120, 122, 125, 130, 131 and 133 to
        /// 137. Casting one of these, for example 130, gives an unnamed ScanKinds value, because C#
        /// enums accept any int.
        /// </summary>
        CenterScanNew = 101,
        ChaiFen = 102,
        Check = 103,
        Chuangeshuzhujiao = 104,
        Classification = 105,
        Fgc_scan = 106,
        FrmStartTruck = 107,
        List_scan = 109,
        LoadTruck = 110,
        LoadTruckTaskFinished = 111,
        Normal = 112,
        Out = 114,
        Parcel = 115,
        PleaseCart = 116,
        Rec_repeate_add = 117,
        Rec_scan = 118,
        Roster = 121,
        SendToSite = 123,
        Sending_To_Branch_Scan = 124,
        SigningInOut = 126,
        SiteReceipt = 127,
        StartTruckLoadBill = 128,
        StartTrunk = 129,
        分拨发件 = 132,
        确认卸车任务 = 138,
        集发发件 = 139,
        集发收件 = 140,
        /// <summary>
        /// 141 is the highest member below RemoteCharge. A cap at 999 therefore still admits 142 to
        /// 998, which no member names.
        /// </summary>
        集发收件分配 = 141,

        /// <summary>最后一个有效的扫描类型（上传前的基本校验以它为上限）</summary>
        RemoteCharge = 999,
    }

    /// <summary>
    /// ClientWorker返回结果
    /// </summary>
    public enum ScanResults
    {
        /// <summary>
        /// ScanResults starts at 1, so default(ScanResults), which is 0, matches none of the six
        /// named results.
        /// </summary>
        Success=1,
        ClientError=2,
        ServerError=3,
        Info =4,
        Warn=5,
        Error=6
    }
}
