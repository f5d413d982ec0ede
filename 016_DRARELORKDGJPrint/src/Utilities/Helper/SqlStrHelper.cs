/*
 * Holds the SQL text, as format templates with positional placeholders, for the bill-printing,
 * contact and harbor queries of the program, written in SQLite-style syntax (datetime(), date(),
 * limit/offset, bracketed identifiers). The static constructor assigns every public static string
 * once, before first access to any of them, and none of the assignments reads another, so their
 * order does not matter. Callers fill the placeholders themselves, usually with a creator user
 * name, a boolean filter fragment they build, and a page size and offset. The placeholder order
 * differs from template to template. Paged queries come in pairs with count queries that repeat
 * the same WHERE clause so that totals and pages agree.
 */
using System.Linq;

namespace DRARELOR.KDGJPrint.Utilities.Helper
{
    /// <summary>
    /// Every member is static and no field is readonly, so any code can reassign a template after
    /// the static constructor has run, and the new text is then seen by every later caller in the
    /// process.
    /// </summary>
    public class SqlStrHelper
    {
        /// <summary>
        /// Placeholders: {0} is the filter fragment and {1} is the creator user name. The query is
        /// unpaged and reads DRARELOR_PRINT_BILL oldest first.
        /// </summary>
        public static string CmdStrForDrarelorBillPrinter;
        /// <summary>
        /// Placeholders: {0} is the filter fragment, {1} is the row limit and {2} is the offset.
        /// There is no creator condition. It pairs with CmdStrCountDrarelorBillPrinter, which takes
        /// the same {0}.
        /// </summary>
        public static string CmdStrPageDrarelorBillPrinter;
        /// <summary>
        /// Takes only {0}, the filter fragment. Passing the same fragment given to
        /// CmdStrPageDrarelorBillPrinter gives the total number of rows that its pages are cut
        /// from.
        /// </summary>
        public static string CmdStrCountDrarelorBillPrinter;
        /// <summary>
        /// Placeholders: {0} is the filter fragment and {1} is the creator user name. This is the
        /// count partner of CmdStrPagelocalDrarelorBillPrinter and CmdStrDrarelorBillPrinters,
        /// whose WHERE clauses match its own.
        /// </summary>
        public static string CmdStrCountLocalDrarelorBillPrinter;
        /// <summary>
        /// Placeholders: {0} is the filter fragment, {1} is the creator user name, {2} is the limit
        /// and {3} is the offset. Mixing this order up with the send-user templates puts the page
        /// numbers into the wrong clauses.
        /// </summary>
        public static string CmdStrPagelocalDrarelorBillPrinter;
        /// <summary>
        /// Uses the same placeholder order and WHERE clause as CmdStrPagelocalDrarelorBillPrinter.
        /// It returns no Id column, and the shop column is read from surplus1 here rather than
        /// surplus2.
        /// </summary>
        public static string CmdStrDrarelorBillPrinters;
        /// <summary>
        /// Takes only {0}, the creator user name. Despite its name, this template returns full bill
        /// rows, not a single count.
        /// </summary>
        public static string CmdStrCountDrarelorBillPrinterALL;
        /// <summary>
        /// Placeholders: {0} is the filter fragment and {1} is the creator user name. This is the
        /// unpaged form of the printed-bill listing, with print-job columns but no harbor columns.
        /// </summary>
        public static string CmdStrForDrarelorBillPrinterComplete;
        /// <summary>
        /// Takes only {0}, the creator user name. There is no filter fragment and no paging, so it
        /// returns every printed bill of that user joined to its completion rows.
        /// </summary>
        public static string ForDrarelorBillPrinterCompleteAllEd;
        /// <summary>
        /// Placeholders: {0} is the filter fragment, {1} is the creator user name, {2} is the limit
        /// and {3} is the offset. Rows come newest first by bill creation time and include the
        /// print-job columns from the completion table plus the harbor name and address.
        /// </summary>
        public static string CmdStrPageDrarelorBillPrinterComplete;
        /// <summary>
        /// Placeholders: {0} is the filter fragment and {1} is the creator user name. It repeats
        /// the join and WHERE clause of CmdStrPageDrarelorBillPrinterComplete, so any change to one
        /// must be copied to the other or totals and pages drift apart.
        /// </summary>
        public static string CmdStrCountDrarelorBillPrinterComplete;
        /// <summary>
        /// Placeholders: {0} is the filter fragment and {1} is the creator user name. It reads
        /// DRARELOR_ORDER_PRINT_BILL rather than DRARELOR_PRINT_BILL and applies no print-status
        /// condition.
        /// </summary>
        public static string CmdStrForDrarelorOrderBillPrinter;
        /// <summary>
        /// Takes {0}, the creator user name. It counts that user's bills whose PRINT_STATUS is SQL
        /// NULL. Rows holding the text 'null' are not counted, unlike in the local-page templates.
        /// </summary>
        public static string CmdBillPrintCount;
        /// <summary>
        /// Takes {0}, the creator user name. The result is one count of join rows: a printed bill
        /// with two completion rows under the same order number counts twice, and a bill marked
        /// complete with no completion row counts zero times.
        /// </summary>
        public static string CmdBillCompletePrintCount;
        /// <summary>
        /// Takes {0}, the creator user name. It returns pairs of (count, day) for the same join,
        /// grouped by the calendar day of the completion row's CREATEON. The cutoff
        /// datetime(date(),'-30 day') is midnight 30 days before the current UTC date. If today is
        /// day D, rows from just after D−30 00:00:00 up to now form at most 31 groups (D−30 to D).
        /// Days with no prints yield no row, so callers must not expect one row per day.
        /// </summary>
        public static string CmdBillCompletePrint;
        /// <summary>
        /// Takes no placeholders. It lists sender contacts of every creator without ordering, so it
        /// can run as is, without formatting.
        /// </summary>
        public static string CmdStrForSendUser;
        /// <summary>
        /// Placeholders: {0} is the filter fragment and {1} is the creator user name. Its WHERE
        /// clause matches CmdStrForSendUserPage, but the placeholder numbers are different for the
        /// same values.
        /// </summary>
        public static string CmdStrForSendUserCouunt;
        /// <summary>
        /// Placeholders in reverse of most others: {0} is the limit, {1} is the offset, {2} is the
        /// filter fragment and {3} is the creator user name. For a page size of 20, the third page
        /// needs 20 in {0} and 40 in {1}.
        /// </summary>
        public static string CmdStrForSendUserPage;
        /// <summary>
        /// Uses the same placeholder order and WHERE clause as CmdStrForSendUserPage. It drops Id,
        /// department and the audit columns, keeping only the contact details.
        /// </summary>
        public static string CmdStrForSendUserPageImportExcle;
        /// <summary>
        /// Takes no placeholders. It returns rows of DRARELOR_HARBOR with ISVILID = 1, newest
        /// first.
        /// </summary>
        public static string CmdStrForHarBor;
        /// <summary>
        /// Takes no placeholders. It lists contacts with ISSENDORRECEIVE = 0 for every creator,
        /// without ordering.
        /// </summary>
        public static string CmdStrForReceiveUser;
        /// <summary>
        /// Takes {0}, the creator user name. It deletes rows rather than reading them, so it must
        /// be run as a non-query command.
        /// </summary>
        public static string CmdDeleteDrarelorBillPrinter;

        
        /// <summary>
        /// The runtime runs this once, before the first access to any field. An exception thrown
        /// here would leave the whole type unusable for the rest of the process. The Chinese
        /// aliases throughout become the result column names, so renaming an alias changes the
        /// column key that every reader of the results looks up.
        /// </summary>
        static SqlStrHelper()
        {
            //发件人   
            CmdStrForSendUserPage = @"SELECT  
                                                          Id,
                                                          RealName AS 姓名,
                                                          PROVINCE AS 省份,
                                                          CITY AS 城市,
                                                          COUNTY AS 区县,
                                                          ADDRESS AS 详细地址,
                                                          COMPANY AS 单位,
                                                          Department AS 部门,
                                                          TELEPHONE AS 电话,
                                                          MOBILE AS 手机,
                                                          POSTCODE AS 邮编,
                                                          REMARK AS 备注,
                                                          CREATEUSERNAME AS 创建人,
                                                          modifiedUSERNAME AS 更新人,
                                                           createBy AS createBy,
                                                             MODIFIEDON AS 更新时间
                                                           FROM DRARELOR_USER WHERE ISSENDORRECEIVE = 1  and  CREATEUSERNAME='{3}' and {2}   limit {0} offset {1}";

            // Only PRINT_STATUS IS NULL qualifies here. A row whose status holds the
            // four-character text 'null' is excluded, whereas the local-page templates accept
            // both. The filter fragment in {0} comes after a fixed "and", so it must be a complete
            // boolean expression. An empty fragment would leave a dangling "and" and fail to
            // parse.
            CmdStrForDrarelorBillPrinter = @"SELECT 
                                                          Id,
                                                          ORDER_NUMBER AS 订单号,
                                                          BILL_CODE AS 运单号,
                                                          BIG_PEN AS 大头笔,  
                                                          RECEIVE_MAN AS 收件人姓名,
                                                          RECEIVE_PHONE AS 收件电话,
                                                          RECEIVE_PROVINCE AS 收件省份,
                                                          RECEIVE_CITY AS 收件城市,
                                                          RECEIVE_COUNTY AS 收件区县,
                                                          RECEIVE_ADDRESS AS 收件人详细地址,
                                                          RECEIVE_COMPANY AS 收件人单位,
                                                          RECEIVE_DESTINATION AS 目的地,
                                                          RECEIVE_POSTCODE AS 收件人邮编,
                                                          SEND_MAN AS 发件人姓名,
                                                          SEND_PHONE AS 发件电话,
                                                          SEND_PROVINCE AS 发件省份,
                                                          SEND_CITY AS 发件城市,
                                                          SEND_COUNTY AS 发件区县,
                                                          SEND_ADDRESS AS 发件详细地址,
                                                          SEND_COMPANY AS 发件单位,
                                                          SEND_DEPARTURE AS 始发地,
                                                          SEND_POSTCODE AS 发件邮编,
                                                          GOODS_NAME AS 品名,
                                                          LENGTH AS 长,
                                                          WIDTH AS 宽,
                                                          HEIGHT AS 高,
                                                          WEIGHT AS 重量,
                                                          TOTAL_NUMBER AS 数量,
                                                          TOPAYMENT AS 到付款,
                                                          GOODS_PAYMENT AS 代收货款,
                                                          TRAN_FEE AS 费用总计,
                                                          REMARK AS 备注,
                                                          CREATEON AS 创建时间,
                                                          CREATEUSERNAME AS 创建人,
                                                          PRINT_STATUS AS 打印状态
                                                          FROM DRARELOR_PRINT_BILL where PRINT_STATUS is null and CREATEUSERNAME='{1}' and {0} ORDER BY CREATEON";

            // The status test matches both SQL NULL and the text 'null', and Surplus3 must equal
            // the text '1'. Ordering by CREATEON before limit/offset keeps pages stable as long as
            // creation times are distinct. Rows sharing a timestamp can shift between pages.
            CmdStrPagelocalDrarelorBillPrinter= @"SELECT 
                                                          Id,
                                                          ORDER_NUMBER AS 订单号,
                                                          surplus2 AS 店铺,
                                                          surplus4 AS  订单类型,
                                                          TOPAYMENT AS 到付款,
                                                          GOODS_PAYMENT AS 代收货款,
                                                          RECEIVE_MAN AS 收件人姓名,
                                                          RECEIVE_PHONE AS 收件电话,
                                                          RECEIVE_PROVINCE AS 收件省份,
                                                          RECEIVE_CITY AS 收件城市,
                                                          RECEIVE_COUNTY AS 收件区县,
                                                          RECEIVE_ADDRESS AS 收件人详细地址,
                                                          RECEIVE_COMPANY AS 收件人单位,
                                                          RECEIVE_POSTCODE AS 收件邮编,
                                                          SEND_MAN AS 发件人姓名,
                                                          SEND_PHONE AS 发件电话,
                                                          SEND_PROVINCE AS 发件省份,
                                                          SEND_CITY AS 发件城市,
                                                          SEND_COUNTY AS 发件区县,
                                                          SEND_ADDRESS AS 发件详细地址,
                                                          SEND_COMPANY AS 发件单位,
                                                          SEND_POSTCODE AS 发件邮编,
                                                          GOODS_NAME AS 品名,
                                                          TOTAL_NUMBER AS 数量,
                                                          REMARK AS 备注,
                                                          CREATEON AS 创建时间,
                                                          CREATEUSERNAME AS 创建人
                                                          FROM DRARELOR_PRINT_BILL where (PRINT_STATUS is null or   PRINT_STATUS='null')  and Surplus3='1'   and {0} and  CREATEUSERNAME='{1}'  ORDER BY CREATEON limit {2} offset {3} ";



            // The inner join on ORDER_NUMBER drops bills that have no completion row. It also
            // multiplies bills that have several completion rows, so the result counts join rows,
            // not distinct bills.
            CmdBillCompletePrintCount = @"SELECT count(1) FROM DRARELOR_PRINT_BILL a 
inner join DRARELOR_PRINT_BILL_Complete b on a.[ORDER_NUMBER]=b.[ORDER_NUMBER]
where a.PRINT_STATUS='打印完成'  and a.CREATEUSERNAME='{0}'";

            


            // The "1=1 and" prefix gives the fragment a fixed conjunction to follow, so {0} still
            // has to be a full condition. Passing "1=1" counts every row in the table.
            CmdStrCountDrarelorBillPrinter = @"SELECT COUNT(1)
                                                          FROM DRARELOR_PRINT_BILL where  1=1 and {0} ORDER BY CREATEON";

            // The WHERE clause and paging tail match CmdStrPagelocalDrarelorBillPrinter character
            // for character, so CmdStrCountLocalDrarelorBillPrinter gives the total for both.
            CmdStrDrarelorBillPrinters = @"SELECT 
                                                          ORDER_NUMBER AS 订单号,
                                                          surplus1 AS 店铺,
                                                          surplus4 AS  订单类型,
                                                          TOPAYMENT AS 到付款,
                                                          GOODS_PAYMENT AS 代收货款,
                                                          RECEIVE_MAN AS 收件人姓名,
                                                          RECEIVE_PHONE AS 收件电话,
                                                          RECEIVE_PROVINCE AS 收件省份,
                                                          RECEIVE_CITY AS 收件城市,
                                                          RECEIVE_COUNTY AS 收件区县,
                                                          RECEIVE_ADDRESS AS 收件人详细地址,
                                                          RECEIVE_COMPANY AS 收件人单位,
                                                          RECEIVE_POSTCODE AS 收件邮编,
                                                          SEND_MAN AS 发件人姓名,
                                                          SEND_PHONE AS 发件电话,
                                                          SEND_PROVINCE AS 发件省份,
                                                          SEND_CITY AS 发件城市,
                                                          SEND_COUNTY AS 发件区县,
                                                          SEND_ADDRESS AS 发件详细地址,
                                                          SEND_COMPANY AS 发件单位,
                                                          SEND_POSTCODE AS 发件邮编,
                                                          GOODS_NAME AS 品名,
                                                          TOTAL_NUMBER AS 数量,
                                                          REMARK AS 备注,
                                                          CREATEON AS 创建时间,
                                                          CREATEUSERNAME AS 创建人
                                                          FROM DRARELOR_PRINT_BILL where (PRINT_STATUS is null or   PRINT_STATUS='null')  and Surplus3='1'   and {0} and  CREATEUSERNAME='{1}'  ORDER BY CREATEON limit {2} offset {3} ";
            // This counts over the same conditions as the two local-page templates. The trailing
            // ORDER BY does not change a single-row COUNT result.
            CmdStrCountLocalDrarelorBillPrinter = @"SELECT COUNT(1)
                                                          FROM DRARELOR_PRINT_BILL where (PRINT_STATUS is null or   PRINT_STATUS='null')  and Surplus3='1'  and {0} and   CREATEUSERNAME='{1}' ORDER BY CREATEON";
            // This selects the creator's bills created strictly before a fixed cutoff, oldest
            // first. CmdDeleteDrarelorBillPrinter removes the same creator's bills created at or
            // after the same instant. Between them, the two cover every row of that creator
            // exactly once, so changing the cutoff in one without the other leaves a gap or an
            // overlap.
            CmdStrCountDrarelorBillPrinterALL = @"SELECT 
                                                          ORDER_NUMBER AS 订单号,
                                                          TOPAYMENT AS 到付款,
                                                          GOODS_PAYMENT AS 代收货款,
                                                          BILL_CODE AS 运单号,
                                                          BIG_PEN AS 大头笔,  
                                                          RECEIVE_MAN AS 收件人姓名,
                                                          RECEIVE_PHONE AS 收件电话,
                                                          RECEIVE_PROVINCE AS 收件省份,
                                                          RECEIVE_CITY AS 收件城市,
                                                          RECEIVE_COUNTY AS 收件区县,
                                                          RECEIVE_ADDRESS AS 收件人详细地址,
                                                          RECEIVE_COMPANY AS 收件人单位,
                                                          RECEIVE_POSTCODE AS 收件人邮编,
                                                          SEND_MAN AS 发件人姓名,
                                                          SEND_PHONE AS 发件电话,
                                                          SEND_PROVINCE AS 发件省份,
                                                          SEND_CITY AS 发件城市,
                                                          SEND_COUNTY AS 发件区县,
                                                          SEND_ADDRESS AS 发件详细地址,
                                                          SEND_COMPANY AS 发件单位,
                                                          SEND_POSTCODE AS 发件邮编,
                                                          SEND_DEPARTURE AS 始发地,
                                                          RECEIVE_DESTINATION AS 目的地,
                                                          GOODS_NAME AS 品名,
                                                          LENGTH AS 长,
                                                          WIDTH AS 宽,
                                                          HEIGHT AS 高,
                                                          WEIGHT AS 重量,
                                                          TOTAL_NUMBER AS 数量,
                                                          TRAN_FEE AS 费用总计,
                                                          REMARK AS 备注,
                                                          HARBORNAME AS 口岸,
                                                          CREATEON AS 创建时间,
                                                          CREATEUSERNAME AS 创建人
                                                          FROM DRARELOR_PRINT_BILL where CREATEUSERNAME='{0}' and CreateOn <datetime('2017-05-23 00:00:00') ORDER BY CREATEON";

            //获取发件人记录数 
            CmdStrForSendUserCouunt = @"SELECT  COUNT(1)  FROM DRARELOR_USER  WHERE ISSENDORRECEIVE = 1 and CREATEUSERNAME='{1}' and {0}  ";


            // This has no creator condition and no ordering, so it returns sender contacts entered
            // by any user in whatever order the database yields.
            CmdStrForSendUser = @"SELECT 
                                                          Id,
                                                          RealName AS 姓名,
                                                          PROVINCE AS 省份,
                                                          CITY AS 城市,
                                                          COUNTY AS 区县,
                                                          ADDRESS AS 详细地址,
                                                          COMPANY AS 单位,
                                                          TELEPHONE AS 电话,
                                                          MOBILE AS 手机,
                                                          POSTCODE AS 邮编,
                                                          REMARK AS 备注
                                                          FROM DRARELOR_USER WHERE ISSENDORRECEIVE = 1  ";
            // With no creator condition, any user's bills that match the fragment can appear.
            // Callers that need per-user results must put the creator test into {0} themselves.
            // This is the only bill listing that also returns HARBORADDRESS without a join.
            CmdStrPageDrarelorBillPrinter = @"SELECT 
                                                          Id,
                                                          ORDER_NUMBER AS 订单号,
                                                          TOPAYMENT AS 到付款,
                                                          GOODS_PAYMENT AS 代收货款,
                                                          BILL_CODE AS 运单号,
                                                          BIG_PEN AS 大头笔,  
                                                          RECEIVE_MAN AS 收件人姓名,
                                                          RECEIVE_PHONE AS 收件电话,
                                                          RECEIVE_PROVINCE AS 收件省份,
                                                          RECEIVE_CITY AS 收件城市,
                                                          RECEIVE_COUNTY AS 收件区县,
                                                          RECEIVE_ADDRESS AS 收件人详细地址,
                                                          RECEIVE_COMPANY AS 收件人单位,
                                                          RECEIVE_POSTCODE AS 收件人邮编,
                                                          SEND_MAN AS 发件人姓名,
                                                          SEND_PHONE AS 发件电话,
                                                          SEND_PROVINCE AS 发件省份,
                                                          SEND_CITY AS 发件城市,
                                                          SEND_COUNTY AS 发件区县,
                                                          SEND_ADDRESS AS 发件详细地址,
                                                          SEND_COMPANY AS 发件单位,
                                                          SEND_POSTCODE AS 发件邮编,
                                                          SEND_DEPARTURE AS 始发地,
                                                          RECEIVE_DESTINATION AS 目的地,
                                                          GOODS_NAME AS 品名,
                                                          LENGTH AS 长,
                                                          WIDTH AS 宽,
                                                          HEIGHT AS 高,
                                                          WEIGHT AS 重量,
                                                          TOTAL_NUMBER AS 数量,
                                                          TRAN_FEE AS 费用总计,
                                                          REMARK AS 备注,
                                                          HARBORNAME AS 口岸,
                                                          HARBORADDRESS AS 海外地址,
                                                          CREATEON AS 创建时间,
                                                          CREATEUSERNAME AS 创建人
                                                          FROM DRARELOR_PRINT_BILL where 1=1 and {0} ORDER BY CREATEON limit {1} offset {2} ";



            // This reads DRARELOR_ORDER_PRINT_BILL with no status test and no paging, so every row
            // of that creator that matches the fragment comes back, printed or not.
            CmdStrForDrarelorOrderBillPrinter = @"SELECT 
                                                          Id,
                                                          ORDER_NUMBER AS 订单号,
                                                          BILL_CODE AS 运单号,
                                                          BIG_PEN AS 大头笔,  
                                                          RECEIVE_MAN AS 收件人姓名,
                                                          RECEIVE_PHONE AS 收件电话,
                                                          RECEIVE_PROVINCE AS 收件省份,
                                                          RECEIVE_CITY AS 收件城市,
                                                          RECEIVE_COUNTY AS 收件区县,
                                                          RECEIVE_ADDRESS AS 收件人详细地址,
                                                          RECEIVE_COMPANY AS 收件人单位,
                                                          RECEIVE_DESTINATION AS 目的地,
                                                          RECEIVE_POSTCODE AS 收件人邮编,
                                                          SEND_MAN AS 发件人姓名,
                                                          SEND_PHONE AS 发件电话,
                                                          SEND_PROVINCE AS 发件省份,
                                                          SEND_CITY AS 发件城市,
                                                          SEND_COUNTY AS 发件区县,
                                                          SEND_ADDRESS AS 发件详细地址,
                                                          SEND_COMPANY AS 发件单位,
                                                          SEND_DEPARTURE AS 始发地,
                                                          SEND_POSTCODE AS 发件邮编,
                                                          GOODS_NAME AS 品名,
                                                          LENGTH AS 长,
                                                          WIDTH AS 宽,
                                                          HEIGHT AS 高,
                                                          WEIGHT AS 重量,
                                                          TOTAL_NUMBER AS 数量,
                                                          TOPAYMENT AS 到付款,
                                                          GOODS_PAYMENT AS 代收货款,
                                                          TRAN_FEE AS 费用总计,
                                                          REMARK AS 备注,
                                                          CREATEON AS 创建时间,
                                                          CREATEUSERNAME AS 创建人,
                                                          PRINT_STATUS AS 打印状态
                                                          FROM DRARELOR_ORDER_PRINT_BILL where CREATEUSERNAME='{1}' and {0} ORDER BY CREATEON";

            //获取打印数量
            CmdBillPrintCount = @"select count(1) from DRARELOR_PRINT_BILL where PRINT_STATUS is null and CREATEUSERNAME='{0}' ";

            //获取打印报表
            CmdBillCompletePrint = @"SELECT count(1),date(b.[CREATEON]) FROM DRARELOR_PRINT_BILL a 
inner join DRARELOR_PRINT_BILL_Complete b on a.[ORDER_NUMBER]=b.[ORDER_NUMBER]
where a.PRINT_STATUS='打印完成'  and a.CREATEUSERNAME='{0}' and b.[CREATEON]>datetime(date(),'-30 day') group by date(b.[CREATEON])";

            //获取已打印的数据
            CmdStrPageDrarelorBillPrinterComplete = @"SELECT 
                                                          a.Id,
                                                          a.ORDER_NUMBER AS 订单号,
                                                          a.BILL_CODE AS 运单号,
                                                          a.BIG_PEN AS 大头笔,  
                                                          a.RECEIVE_MAN AS 收件人姓名,
                                                          a.RECEIVE_PHONE AS 收件电话,
                                                          a.RECEIVE_PROVINCE AS 收件省份,
                                                          a.RECEIVE_CITY AS 收件城市,
                                                          a.RECEIVE_COUNTY AS 收件区县,
                                                          a.RECEIVE_ADDRESS AS 收件人详细地址,
                                                          a.RECEIVE_COMPANY AS 收件人单位,
                                                          a.RECEIVE_DESTINATION AS 目的地,
                                                          a.RECEIVE_POSTCODE AS 收件人邮编,
                                                          a.SEND_MAN AS 发件人姓名,
                                                          a.SEND_PHONE AS 发件电话,
                                                          a.SEND_PROVINCE AS 发件省份,
                                                          a.SEND_CITY AS 发件城市,
                                                          a.SEND_COUNTY AS 发件区县,
                                                          a.SEND_ADDRESS AS 发件详细地址,
                                                          a.SEND_COMPANY AS 发件单位,
                                                          a.SEND_DEPARTURE AS 始发地,
                                                          a.SEND_POSTCODE AS 发件邮编,
                                                          a.GOODS_NAME AS 品名,
                                                          a.LENGTH AS 长,
                                                          a.WIDTH AS 宽,
                                                          a.HEIGHT AS 高,
                                                          a.WEIGHT AS 重量,
                                                          a.TOTAL_NUMBER AS 数量,
                                                          a.TOPAYMENT AS 到付款,
                                                          a.GOODS_PAYMENT AS 代收货款,
                                                          a.TRAN_FEE AS 费用总计,
                                                          a.REMARK AS 备注,
                                                          a.CREATEON AS 创建时间,
                                                          a.CREATEUSERNAME AS 创建人,
                                                          a.PRINT_STATUS AS 打印状态,   
                                                          b.[EXPRESSNAME] as 面单公司,   
                                                          b.[LAYER] as 面单类型,         
                                                          b.[TEMPLATENAME] as 打印模板,
                                                          b.[CREATEON] as 打印时间,
                                                          a.HARBORNAME AS 口岸,
                                                          a.HARBORADDRESS AS 海外地址
                                                          FROM DRARELOR_PRINT_BILL a         
                                                          inner join DRARELOR_PRINT_BILL_Complete b on a.[ORDER_NUMBER]=b.[ORDER_NUMBER]
                                                          where a.PRINT_STATUS='打印完成'  and a.CREATEUSERNAME='{1}' and {0} ORDER BY a.CREATEON desc  limit {2} offset {3} ";

            // Only the SELECT list differs from the paged printed-bill template. Because of the
            // inner join, the total counts join rows, and it matches the number of rows the pages
            // can produce.
            CmdStrCountDrarelorBillPrinterComplete = @"SELECT COUNT(1)
                                                          FROM DRARELOR_PRINT_BILL a         
                                                          inner join DRARELOR_PRINT_BILL_Complete b on a.[ORDER_NUMBER]=b.[ORDER_NUMBER]
                                                          where a.PRINT_STATUS='打印完成'  and a.CREATEUSERNAME='{1}' and {0} ORDER BY a.CREATEON desc";

            // There is no filter fragment, no Id and no paging. It keeps the harbor name and
            // completion time but drops the express, layer and template columns, so its column set
            // differs from both other printed-bill listings.
            ForDrarelorBillPrinterCompleteAllEd = @"SELECT 
                                                          a.ORDER_NUMBER AS 订单号,
                                                          a.BILL_CODE AS 运单号,
                                                          a.BIG_PEN AS 大头笔,  
                                                          a.RECEIVE_MAN AS 收件人姓名,
                                                          a.RECEIVE_PHONE AS 收件电话,
                                                          a.RECEIVE_PROVINCE AS 收件省份,
                                                          a.RECEIVE_CITY AS 收件城市,
                                                          a.RECEIVE_COUNTY AS 收件区县,
                                                          a.RECEIVE_ADDRESS AS 收件人详细地址,
                                                          a.RECEIVE_COMPANY AS 收件人单位,
                                                          a.RECEIVE_DESTINATION AS 目的地,
                                                          a.RECEIVE_POSTCODE AS 收件人邮编,
                                                          a.SEND_MAN AS 发件人姓名,
                                                          a.SEND_PHONE AS 发件电话,
                                                          a.SEND_PROVINCE AS 发件省份,
                                                          a.SEND_CITY AS 发件城市,
                                                          a.SEND_COUNTY AS 发件区县,
                                                          a.SEND_ADDRESS AS 发件详细地址,
                                                          a.SEND_COMPANY AS 发件单位,
                                                          a.SEND_DEPARTURE AS 始发地,
                                                          a.SEND_POSTCODE AS 发件邮编,
                                                          a.GOODS_NAME AS 品名,
                                                          a.LENGTH AS 长,
                                                          a.WIDTH AS 宽,
                                                          a.HEIGHT AS 高,
                                                          a.WEIGHT AS 重量,
                                                          a.TOTAL_NUMBER AS 数量,
                                                          a.TOPAYMENT AS 到付款,
                                                          a.GOODS_PAYMENT AS 代收货款,
                                                          a.TRAN_FEE AS 费用总计,
                                                          a.REMARK AS 备注,
                                                          a.CREATEON AS 创建时间,
                                                          a.CREATEUSERNAME AS 创建人,
                                                          a.PRINT_STATUS AS 打印状态,   
                                                          b.[CREATEON] as 打印时间,
                                                          a.HARBORNAME AS 口岸
                                                          FROM DRARELOR_PRINT_BILL a         
                                                          inner join DRARELOR_PRINT_BILL_Complete b on a.[ORDER_NUMBER]=b.[ORDER_NUMBER]
                                                          where a.PRINT_STATUS='打印完成' and  a.CREATEUSERNAME='{0}'  ORDER BY a.CREATEON desc";

            // The column list matches the paged printed-bill template except for the harbor
            // columns, which are absent here. The WHERE clause and newest-first ordering are the
            // same.
            CmdStrForDrarelorBillPrinterComplete = @"SELECT 
                                                          a.Id,
                                                          a.ORDER_NUMBER AS 订单号,
                                                          a.BILL_CODE AS 运单号,
                                                          a.BIG_PEN AS 大头笔,  
                                                          a.RECEIVE_MAN AS 收件人姓名,
                                                          a.RECEIVE_PHONE AS 收件电话,
                                                          a.RECEIVE_PROVINCE AS 收件省份,
                                                          a.RECEIVE_CITY AS 收件城市,
                                                          a.RECEIVE_COUNTY AS 收件区县,
                                                          a.RECEIVE_ADDRESS AS 收件人详细地址,
                                                          a.RECEIVE_COMPANY AS 收件人单位,
                                                          a.RECEIVE_DESTINATION AS 目的地,
                                                          a.RECEIVE_POSTCODE AS 收件人邮编,
                                                          a.SEND_MAN AS 发件人姓名,
                                                          a.SEND_PHONE AS 发件电话,
                                                          a.SEND_PROVINCE AS 发件省份,
                                                          a.SEND_CITY AS 发件城市,
                                                          a.SEND_COUNTY AS 发件区县,
                                                          a.SEND_ADDRESS AS 发件详细地址,
                                                          a.SEND_COMPANY AS 发件单位,
                                                          a.SEND_DEPARTURE AS 始发地,
                                                          a.SEND_POSTCODE AS 发件邮编,
                                                          a.GOODS_NAME AS 品名,
                                                          a.LENGTH AS 长,
                                                          a.WIDTH AS 宽,
                                                          a.HEIGHT AS 高,
                                                          a.WEIGHT AS 重量,
                                                          a.TOTAL_NUMBER AS 数量,
                                                          a.TOPAYMENT AS 到付款,
                                                          a.GOODS_PAYMENT AS 代收货款,
                                                          a.TRAN_FEE AS 费用总计,
                                                          a.REMARK AS 备注,
                                                          a.CREATEON AS 创建时间,
                                                          a.CREATEUSERNAME AS 创建人,
                                                          a.PRINT_STATUS AS 打印状态,   
                                                          b.[EXPRESSNAME] as 面单公司,   
                                                          b.[LAYER] as 面单类型,         
                                                          b.[TEMPLATENAME] as 打印模板,    
                                                          b.[CREATEON] as 打印时间
                                                          FROM DRARELOR_PRINT_BILL a         
                                                          inner join DRARELOR_PRINT_BILL_Complete b on a.[ORDER_NUMBER]=b.[ORDER_NUMBER]
                                                          where a.PRINT_STATUS='打印完成'  and a.CREATEUSERNAME='{1}' and {0} ORDER BY a.CREATEON desc";

            // Placeholders 0 to 3 mean limit, offset, filter and creator, in that order, the same
            // as CmdStrForSendUserPage. The WHERE clause is identical, so CmdStrForSendUserCouunt
            // also gives the total for these pages.
            CmdStrForSendUserPageImportExcle = @"SELECT  
                                                          RealName AS 姓名,
                                                          PROVINCE AS 省份,
                                                          CITY AS 城市,
                                                          COUNTY AS 区县,
                                                          ADDRESS AS 详细地址,
                                                          COMPANY AS 单位,
                                                          TELEPHONE AS 电话,
                                                          MOBILE AS 手机,
                                                          POSTCODE AS 邮编,
                                                          REMARK AS 备注
                                                           FROM DRARELOR_USER WHERE ISSENDORRECEIVE = 1  and  CREATEUSERNAME='{3}' and {2}  limit {0} offset {1}";

            // ISDEFAULT is returned as a plain column. Nothing here limits how many harbors carry
            // it, so callers must handle zero or several defaults.
            CmdStrForHarBor = @"SELECT 
                                                          Id as Id,
                                                          PORTNAME AS 港口名称,
                                                          PROVINCE AS 省份,
                                                          CITY AS 城市,
                                                          DISTRICT AS 区县,
                                                          AREA AS 详细地址,
                                                          ISDEFAULT AS 默认口岸
                                                          FROM DRARELOR_HARBOR WHERE ISVILID = 1 ORDER BY CREATEON DESC ";

            // This is an ordinary string literal, not verbatim; it holds no backslashes, so the
            // text is the same either way. It removes the creator's bills at or after the cutoff
            // regardless of print status, including printed ones, and leaves any completion rows
            // for those order numbers in place.
            CmdDeleteDrarelorBillPrinter = "delete from DRARELOR_PRINT_BILL  where CREATEUSERNAME='{0}' and CREATEON >= datetime('2017-05-23')";

            // This mirrors CmdStrForSendUser with ISSENDORRECEIVE = 0. It has no creator condition
            // and no ordering, so every user's rows of that kind are returned.
            CmdStrForReceiveUser = @"SELECT 
                                                          Id,
                                                          RealName AS 姓名,
                                                          PROVINCE AS 省份,
                                                          CITY AS 城市,
                                                          COUNTY AS 区县,
                                                          ADDRESS AS 详细地址,
                                                          COMPANY AS 单位,
                                                          TELEPHONE AS 电话,
                                                          MOBILE AS 手机,
                                                          POSTCODE AS 邮编,
                                                          REMARK AS 备注
                                                          FROM DRARELOR_USER WHERE ISSENDORRECEIVE = 0  ";
        }
    }
}
