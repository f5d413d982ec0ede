using System.Collections.Generic;
using System.Linq;
using DRARELOR.WayBill.Model;
using WayBillSupport;

namespace BillNotifier
{
    /// <summary>SMS notices of uploaded bills: which bills asked for one, and sending them (through WayBillMessaging).</summary>
    internal static class NumberSource
    {
        /// <summary>The bills whose message record asks for a sender or receiver SMS.</summary>
        internal static List<DRARELOR_BILLEntityExtend> GetNotifyBills(List<DRARELOR_BILLEntityExtend> bills)
        {
            return bills.Where(b => b.DrarelorBillMessage != null
                && (b.DrarelorBillMessage.SEND_SIGN_TYPE == 1m || b.DrarelorBillMessage.DISP_RECEIVE_TYPE == 1m || b.DrarelorBillMessage.DISP_DISPA_TYPE == 1m)).ToList();
        }

        internal static List<DRARELOR_BILLEntityExtend> FilterSmsBills(List<DRARELOR_BILLEntityExtend> bills)
        {
            return GetNotifyBills(bills);
        }

        internal static List<DRARELOR_BILLEntityExtend> GetBillNew(List<DRARELOR_BILLEntityExtend> bills)
        {
            return GetNotifyBills(bills);
        }

        internal static bool Upload(List<SmsPushEntity> list)
        {
            return PushSms(list);
        }

        internal static bool PushSms(List<SmsPushEntity> list)
        {
            return WayBillMessaging.SendSmsPush(list);
        }

        internal static bool PushSmsList(List<SmsPushEntity> list)
        {
            return PushSms(list);
        }

        /// <summary>The SMS the site may still send.</summary>
        internal static int Ak0NwicM5()
        {
            return WayBillMessaging.GetRemainingSmsCount();
        }
    }
}
