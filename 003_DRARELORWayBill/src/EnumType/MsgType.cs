/*
 * Holds the message-type strings as static readonly fields, so callers read them at run time and
 * do not compile them in as constants.
 */
namespace DRARELOR.WayBill.EnumType
{
    public class MsgType
    {
        public static readonly string GET = "GET";
        public static readonly string SUB = "SUB";

        public static readonly string GETCustomer = "GET_CUSTOMER";
        public static readonly string GETPic = "GET_PIC";


        public static readonly string PicLock = "PIC_LOCK";

        public static readonly string PicUnLock = "PIC_UNLOCK";

        /// <summary>
        /// The field names differ from the values they carry: BillService holds "GET_BILL_INFO",
        /// for example.
        /// </summary>
        public static readonly string BillService = "GET_BILL_INFO";

        public static readonly string SubBillService = "GET_BIG_GOODS_INFO";

        public static readonly string SubThirdBill = "SUB_THIRD_BILL";
         
    }
}
