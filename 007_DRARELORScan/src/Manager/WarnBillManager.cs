/*
 * Keeps an in-memory list of warning bill records loaded from a DataTable and answers whether a
 * waybill code carries a given warning type. InitData must run before the lookups, and a null or
 * empty table leaves the previous contents in place. Both queries scan the whole list for an exact
 * code and type match.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DRARELOR.Scan.Manager
{
    /// <summary>
    /// 预警单号管理类
    /// </summary>
    public class WarnBillManager
    {
        /// <summary>
        /// This is shared static state: InitData replaces its contents and both queries read it,
        /// with no locking in this class.
        /// </summary>
        public static List<WarnBill> WarnBillList = new List<WarnBill>();

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="dt"></param>
        public static void InitData(System.Data.DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
            {
                WarnBillList.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    // A row that fails to convert is logged and skipped, and the remaining rows
                    // still load.
                    try
                    {
                        WarnBill bill = new WarnBill();
                        bill.Id = dr["ID"].ToString();
                        bill.BillCode = dr["BILLCODE"].ToString();
                        // A TYPE that is not an integer string throws here, so the row is dropped
                        // by the catch below.
                        bill.Type = Convert.ToInt32(dr["TYPE"].ToString());
                        // A null GMTMODIFIED is replaced by the time of loading.
                        bill.GmtModified = Convert.ToDateTime(dr["GMTMODIFIED"] == DBNull.Value ? (object)DateTime.Now : dr["GMTMODIFIED"]);
                        WarnBillList.Add(bill);
                    }
                    catch (Exception ex)
                    {
                        GatewayAgent.LogUtil.WriteException(ex);
                    }

                }
            }
        }

        /// <summary>
        /// 是否承诺件
        /// </summary>
        /// <param name="billcode">运单号</param>
        /// <returns></returns>
        public static bool IsPromiseBillCode(string billcode)
        {
            // The code match is exact and case-sensitive, and a code listed under both types
            // returns true from both queries.
            return WarnBillList.Exists(bill => bill.BillCode == billcode && bill.Type == (int)WarnBillEnum.PromiseReach);
        }

        /// <summary>
        /// 是否收件预警(是否需要限制其他操作)
        /// </summary>
        /// <param name="billcode">运单号</param>
        /// <returns></returns>
        public static bool IsInterceptBillCode(string billcode)
        {
            return WarnBillList.Exists(bill => bill.BillCode == billcode && bill.Type == (int)WarnBillEnum.WantedBill);
        }
    }

    public class WarnBill
    {
        public string Id { get; set; }
        public string BillCode { get; set; }
        public int Type { get; set; }
        public DateTime GmtModified { get; set; }
    }
}
