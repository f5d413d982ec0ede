/*
 * Names the message-type strings, each exposed as a public static field.
 */
namespace DRARELOR.Scan.EnumType
{
    public class MsgType
    {
        /// <summary>
        /// These are static readonly rather than const, so the strings are read at run time and
        /// cannot be used as switch case labels.
        /// </summary>
        public static readonly string GET = "GET";
        public static readonly string SUB = "SUB";
        public static readonly string GETCustomer = "GET_CUSTOMER"; //查询用户账户信息
        public static readonly string GETPic = "GET_PIC";//查询图片
        public static readonly string PicLock = "PIC_LOCK";//锁定图片信息
        public static readonly string PicUnLock = "PIC_UNLOCK";//解锁图片信息
        public static readonly string BillService = "GET_BILL_INFO"; //查询运单服务
        public static readonly string SubBillService = "GET_BIG_GOODS_INFO"; //提交大件运单服务

        public static readonly string SubThirdBill = "SUB_THIRD_BILL";//提交三方录单信息
    }
}
