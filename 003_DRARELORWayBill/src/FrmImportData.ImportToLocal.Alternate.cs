/*
 * Turns the chosen spreadsheet rows into waybill entities, validates each one, and saves those
 * that pass to the local database in one batch. Each row goes through a fixed sequence: bill code
 * format and duplicate checks, then sender and receiver fields filled either from a Taobao record
 * or from the row's own cells. After that come shared checks on names, phones and addresses,
 * payment rules chosen by which pattern the bill code matches, currency conversion, weight,
 * insured value and area checks, and finally user and message data. Any failed check appends to
 * the caller's error list and moves on, so a row is either fully built or left out entirely. Rows
 * that pass are written together, and the grid is then reloaded with exactly those bill codes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.Scan.CommonUtil;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImportData : BaseForm
    {
        /// <summary>
        /// Returns true only when at least one row passed every check and the batch insert
        /// succeeded; on that path list is replaced with the imported entities. On a false return
        /// list is untouched. errorList is never cleared here: each rejected row adds exactly one
        /// entry to whatever the caller passed in, and the progress text reports its running count.
        /// </summary>
        public bool ImportToLocal(DataTable chooseDt, ref List<DRARELOR_BILLEntityExtend> list, ref List<ApplicationErrorInfo> errorList)
        {
            // Collects entities that passed every check; also used below to catch the same bill
            // code appearing twice within this import.
            List<DRARELOR_BILLEntityExtend> importList = new List<DRARELOR_BILLEntityExtend>();
            // All regex patterns are fetched once before the loop so every row is judged by the
            // same rules.
            string mobilePattern = GetMobilePattern();
            string telephonePattern = GetTelephonePattern();
            string toPaymentBillPattern = GetToPaymentBillPattern();
            string goodsPaymentBillPattern = GetGoodsPaymentBillPattern();
            string billCodePattern = GetBillCodePattern();
            string specialElectricBillPattern = GetSpecialElectricBillPattern();
            string returnBillPattern = GetReturnBillPattern();
            BillHelper.GetStoreBillRule(false);
            BillHelper.GetStoreBillRule(true);
            string electricBillPattern = GetElectricBillPattern();

            // Reads the conversion rate used later for receivers in the Hong Kong region, from the
            // local SQLite item details list with that item code name.
            BaseItemDetailsManager baseItemDetailsManager = new BaseItemDetailsManager(new SqLiteHelper(DRARELOR.Scan.GlobalSet.SqLiteDbPath), UserCenter.UserInfo, "ItemsDrarelorCurrencyTransfer");
            // All three conditions must match: the HKD item code, the RMB item name, and the entry
            // being enabled.
            List<KeyValuePair<string, object>> listConditions = new List<KeyValuePair<string, object>>
                        {
                            new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemCode, "港币(HKD)"),
                            new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemName, "人民币"),
                            new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldEnabled, 1)
                        };
            // When no matching enabled entry exists, chargeRate comes back null or empty and the
            // Hong Kong conversion step further down is skipped.
            string chargeRate = baseItemDetailsManager.GetProperty(listConditions, BaseItemDetailsEntity.FieldItemValue, null);

            // Counts every row visited, including rejected ones, so the progress text shows the
            // position in chooseDt rather than the number accepted.
            int many = 0;
            int billCount;
            // If the label text is not an integer, billCount stays 0, which turns off all three
            // message flags set near the end of the loop.
            int.TryParse(labelBillCount.Text, out billCount);

            foreach (DataRow row in chooseDt.Rows)
            {
                many++;
                splashManager.SetWaitFormDescription(string.Format("当前:{0}/{1}--错误:{2}", many, chooseDt.Rows.Count, errorList.Count));

                // Column 0 holds the bill code; a missing or empty cell cannot be reported under a
                // code, so a fixed placeholder label is used as MailCode instead.
                if (row[0] == DBNull.Value || string.IsNullOrEmpty(row[0].ToString()))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = "空运单号", ErrorTitle = "请填写运单编号，Excel运单数据无效" });
                    continue;
                }
                // excelCode keeps the raw cell text for error reports and the insured bill check,
                // while billCode has tabs removed and is used for pattern matching and storage.
                string excelCode = row[0].ToString();
                string billCode = excelCode.Replace("\t", "");

                #region 判断单号规则
                // Codes matching the electric pattern need a second check by IsElectricBillCode
                // and do not also have to match the general pattern; every other code must match
                // billCodePattern.
                if (Regex.IsMatch(billCode, electricBillPattern))
                {
                    if (!IsElectricBillCode(billCode))
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0},警告：非法电子面单单号，请举报至021-55501234，有奖励，不举报会被处罚哦！", billCode) });
                        continue;
                    }
                }
                else if (!Regex.IsMatch(billCode, billCodePattern))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0},警告：非法单号，请举报至021-55501234，有奖励，不举报会被处罚哦！", billCode) });
                    continue;
                }
                #endregion

                #region 判断单号是否重复
                // Queries the local store one code at a time, so a code saved by an earlier import
                // is rejected before any field work is done.
                if (GetLocalBillTable(new string[] { billCode }).Rows.Count > 0)
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("本地已经存在{0}运单号记录，请勿重复录单", billCode) });
                    continue;
                }
                // importList holds only rows that passed every check, so a later duplicate is
                // rejected only if its first occurrence was actually accepted.
                if (importList.Any(item => (string)GetDrarelorBillCode(item) == billCode))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("Excel中存在多个{0}运单号记录，请勿重复录单", billCode) });
                    continue;
                }
                #endregion

                DRARELOR_BILLEntityExtend billEntity = new DRARELOR_BILLEntityExtend();
                SetDrarelorBillCode(billEntity, billCode);
                // The tag is spliced into the shared validation messages so errors from
                // Taobao-based rows can be told apart.
                string taobaoTag = checkSmsNotify.Checked ? "淘宝" : "";

                // When the checkbox is checked, the Taobao record is the main source and
                // spreadsheet cells are used only where a Taobao field is empty; otherwise every
                // field comes from the row.
                if (checkSmsNotify.Checked)
                {
                    #region 淘宝订单
                    // A checked import needs a matching Taobao record for every row; a missing one
                    // rejects the row even when the spreadsheet cells are complete.
                    TAB_TAOBAO_BILLEntity taobaoBill = (TAB_TAOBAO_BILLEntity)GetTaobaoBill(billCode);
                    if (taobaoBill == null)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}淘宝订单未查询到淘宝记录", billCode) });
                        continue;
                    }

                    string shipperName = (string)GetTaobaoShipperName(taobaoBill);
                    if (string.IsNullOrEmpty(shipperName))
                    {
                        // Falling back to column 3: a DBNull cell and an empty-text cell give
                        // different messages, but both reject the row.
                        if (row[3] == DBNull.Value)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}淘宝订单发件人信息为空", excelCode) });
                            continue;
                        }
                        if (string.IsNullOrEmpty(row[3].ToString()))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号（Excel）发件人为空", excelCode) });
                            continue;
                        }
                        SetDrarelorSendMan(billEntity, row[3].ToString());
                    }
                    else
                    {
                        // A one-character Taobao shipper name is rejected here; empty names were
                        // handled above, so any longer name goes on to the shared name checks.
                        if (shipperName.Length == 1)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号寄件人姓名({1})，最少不能低于2个字，最多不能超过10个字，且不能含有null字样", excelCode, shipperName) });
                            continue;
                        }
                        SetDrarelorSendMan(billEntity, shipperName);
                    }

                    // The Taobao mobile number is preferred and the fixed-line phone is used only
                    // when the mobile is empty; no spreadsheet fallback exists for the sender
                    // phone.
                    SetDrarelorSendPhone(billEntity, string.IsNullOrEmpty((string)GetTaobaoShipperMobile(taobaoBill)) ? GetTaobaoShipperPhone(taobaoBill) : GetTaobaoShipperMobile(taobaoBill));
                    if (string.IsNullOrEmpty((string)GetDrarelorSendPhone(billEntity)))
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}淘宝订单发件电话为空", excelCode) });
                        continue;
                    }

                    string shipperProv = (string)GetTaobaoShipperProv(taobaoBill);
                    // Province comes from Taobao when present, otherwise from column 5; both go
                    // through GetAreaFullName with no parent id, since a province is top-level.
                    SetDrarelorSendProvince(billEntity, string.IsNullOrEmpty(shipperProv)
                        ? (row[5] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[5].ToString(), null))
                        : CommonValidate.GetAreaFullName(shipperProv, null));
                    // importTitle is expected to look like "Province-Other"; only the part before
                    // the first dash is compared, so with "A-B" the sender province must be
                    // exactly "A". An empty title skips this check.
                    if (!string.IsNullOrEmpty(importTitle))
                    {
                        string[] titleParts = importTitle.Split('-');
                        if ((string)GetDrarelorSendProvince(billEntity) != titleParts[0])
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}此运单号码寄件省份不等于当前网点所在省份（{1}），无法导入", billCode, titleParts[0]) });
                            continue;
                        }
                    }

                    string shipperCity = (string)GetTaobaoShipperCity(taobaoBill);
                    if (!string.IsNullOrEmpty(shipperCity))
                    {
                        // The city is resolved within the area id of the province already set on
                        // the bill, whether it came from Taobao or from column 5.
                        SetDrarelorSendCity(billEntity, CommonValidate.GetAreaFullName(shipperCity, CommonValidate.GetAreaId((string)GetDrarelorSendProvince(billEntity), null).ToString()));
                    }
                    else if (row[6] != DBNull.Value)
                    {
                        // Same parent-scoped lookup as the Taobao city, using column 6 text
                        // instead.
                        SetDrarelorSendCity(billEntity, CommonValidate.GetAreaFullName(row[6].ToString(), CommonValidate.GetAreaId((string)GetDrarelorSendProvince(billEntity), null).ToString()));
                    }
                    else
                    {
                        // An empty city is stored here and rejected later by the shared sender
                        // checks.
                        SetDrarelorSendCity(billEntity, "");
                    }

                    string shipperCounty = (string)GetTaobaoShipperCounty(taobaoBill);
                    if (!string.IsNullOrEmpty(shipperCounty))
                    {
                        // The county is resolved inside the area id of the city that was just set.
                        SetDrarelorSendCounty(billEntity, CommonValidate.GetAreaFullName(shipperCounty, CommonValidate.GetAreaId((string)GetDrarelorSendCity(billEntity), null).ToString()));
                    }
                    else
                    {
                        // Unlike the Taobao county, the spreadsheet county in column 7 is resolved
                        // with no parent area id.
                        SetDrarelorSendCounty(billEntity, row[7] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[7].ToString(), null));
                    }

                    string shipperAddress = (string)GetTaobaoShipperAddress(taobaoBill);
                    if (string.IsNullOrEmpty(shipperAddress))
                    {
                        // Detail addresses from either source are cut to 50 characters, so the
                        // shared upper bound in the error messages can never be exceeded.
                        SetDrarelorSendDetailAddress(billEntity, row[8] == DBNull.Value ? "" : (row[8].ToString().Length > 50 ? row[8].ToString().Substring(0, 50) : row[8].ToString()));
                    }
                    else
                    {
                        SetDrarelorSendDetailAddress(billEntity, shipperAddress.Length > 50 ? shipperAddress.Substring(0, 50) : shipperAddress);
                    }
                    // The full send address is the plain concatenation of province, city, county
                    // and detail with no separators, in that order.
                    SetDrarelorSendAddress(billEntity, string.Concat(GetDrarelorSendProvince(billEntity), GetDrarelorSendCity(billEntity), GetDrarelorSendCounty(billEntity), GetDrarelorSendDetailAddress(billEntity)));

                    string consigneeName = (string)GetTaobaoSendName(taobaoBill);
                    if (!string.IsNullOrEmpty(consigneeName))
                    {
                        // As with the shipper, a one-character consignee name is rejected, while
                        // an empty one falls through to column 9.
                        if (consigneeName.Length == 1)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号收件人姓名({1})，最少不能低于2个字，最多不能超过10个字，且不能含有null字样", excelCode, consigneeName) });
                            continue;
                        }
                        SetDrarelorReceiveMan(billEntity, consigneeName);
                    }
                    else
                    {
                        if (row[9] == DBNull.Value)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}淘宝订单收件人信息为空", excelCode) });
                            continue;
                        }
                        if (string.IsNullOrEmpty(row[9].ToString()))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号（Excel）收件人为空", excelCode) });
                            continue;
                        }
                        SetDrarelorReceiveMan(billEntity, row[9].ToString());
                    }

                    // Mobile is preferred over phone, as for the sender.
                    SetDrarelorReceivePhone(billEntity, string.IsNullOrEmpty((string)GetTaobaoSendMobile(taobaoBill)) ? GetTaobaoSendPhone(taobaoBill) : GetTaobaoSendMobile(taobaoBill));
                    // For the second order kind the receiver phone is overwritten with a fixed
                    // number whatever Taobao returned, so the empty-phone rejection below applies
                    // only to other rows.
                    if (row[2].ToString().Contains("优鲜送"))
                    {
                        SetDrarelorReceivePhone(billEntity, "4000000000");
                    }
                    else if (string.IsNullOrEmpty((string)GetDrarelorReceivePhone(billEntity)))
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}淘宝订单收件电话为空", excelCode) });
                        continue;
                    }

                    string consigneeProv = (string)GetTaobaoSendProv(taobaoBill);
                    SetDrarelorReceiveProvince(billEntity, string.IsNullOrEmpty(consigneeProv)
                        ? (row[11] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[11].ToString(), null))
                        : CommonValidate.GetAreaFullName(consigneeProv, null));

                    string consigneeCity = (string)GetTaobaoSendCity(taobaoBill);
                    if (!string.IsNullOrEmpty(consigneeCity))
                    {
                        // Unlike the Taobao sender city, the Taobao receiver city is resolved with
                        // no parent area id.
                        SetDrarelorReceiveCity(billEntity, CommonValidate.GetAreaFullName(consigneeCity, null));
                    }
                    else if (row[12] != DBNull.Value)
                    {
                        // The spreadsheet receiver city is resolved inside the receiver province's
                        // area id.
                        SetDrarelorReceiveCity(billEntity, CommonValidate.GetAreaFullName(row[12].ToString(), CommonValidate.GetAreaId((string)GetDrarelorReceiveProvince(billEntity), null).ToString()));
                    }
                    else
                    {
                        SetDrarelorReceiveCity(billEntity, "");
                    }

                    string consigneeCounty = (string)GetTaobaoSendCounty(taobaoBill);
                    // Receiver county comes from Taobao or column 13, both resolved with no parent
                    // area id.
                    SetDrarelorReceiveCounty(billEntity, string.IsNullOrEmpty(consigneeCounty)
                        ? (row[13] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[13].ToString(), null))
                        : CommonValidate.GetAreaFullName(consigneeCounty, null));

                    string consigneeAddress = (string)GetTaobaoSendAddress(taobaoBill);
                    if (string.IsNullOrEmpty(consigneeAddress))
                    {
                        // In this path the receiver detail address goes into the load destination
                        // field, which later feeds both the full receive address and the shared
                        // detail checks.
                        SetDrarelorLoadDestination(billEntity, row[14] == DBNull.Value ? "" : (row[14].ToString().Length > 50 ? row[14].ToString().Substring(0, 50) : row[14].ToString()));
                    }
                    else
                    {
                        SetDrarelorLoadDestination(billEntity, consigneeAddress.Length > 50 ? consigneeAddress.Substring(0, 50) : consigneeAddress);
                    }
                    // Full receive address is province, city, county and load destination joined
                    // with no separators.
                    SetDrarelorReceiveAddress(billEntity, string.Concat(GetDrarelorReceiveProvince(billEntity), GetDrarelorReceiveCity(billEntity), GetDrarelorReceiveCounty(billEntity), GetDrarelorLoadDestination(billEntity)));
                    // Taobao rows always get this fixed goods name, so the empty goods name check
                    // below never fails for them.
                    SetDrarelorGoodsName(billEntity, "淘宝物品");
                    #endregion
                }
                else
                {
                    #region Excel数据
                    // The spreadsheet path checks the receiver detail address first; without
                    // column 14 the row fails before any other field is read.
                    if (row[14] == DBNull.Value)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号，收件人详细地址未填写", billCode) });
                        continue;
                    }
                    // An empty result from CleanCharSpaces is treated as the address having had
                    // only disallowed characters, and the row is rejected.
                    string cleanedReceiveAddress = (string)CleanCharSpaces(row[14].ToString());
                    if (string.IsNullOrEmpty(cleanedReceiveAddress))
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号，收件详细地址存在特殊字符，请仔细检查", billCode) });
                        continue;
                    }
                    SetDrarelorLoadDestination(billEntity, cleanedReceiveAddress.Length > 50 ? cleanedReceiveAddress.Substring(0, 50) : cleanedReceiveAddress);

                    // Only the spreadsheet path sets ORDER_TYPE here; later steps for payment
                    // bills and insured bills overwrite it with 1.
                    string orderTypeText = row[2].ToString();
                    // An empty cell counts as the ordinary type; any text containing neither the
                    // ordinary marker nor the second kind's marker rejects the row.
                    if (orderTypeText.Contains("普通") || orderTypeText == "")
                    {
                        billEntity.ORDER_TYPE = 1;
                    }
                    else if (orderTypeText.Contains("优鲜送"))
                    {
                        billEntity.ORDER_TYPE = 2;
                    }
                    else
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，请填写正确的订单类别（目前的类型有两种：普通/优鲜送）", billCode, taobaoTag) });
                        continue;
                    }

                    // Missing sender cells become empty strings rather than errors here; the
                    // shared sender checks below produce the rejection.
                    SetDrarelorSendMan(billEntity, row[3] == DBNull.Value ? "" : row[3].ToString());
                    SetDrarelorSendPhone(billEntity, row[4] == DBNull.Value ? "" : row[4].ToString());
                    // FilterByRegularText runs on every spreadsheet area cell before its full-name
                    // lookup, unlike the Taobao path, which passes raw text.
                    SetDrarelorSendProvince(billEntity, row[5] == DBNull.Value ? "" : CommonValidate.GetAreaFullName((string)FilterByRegularText(row[5].ToString()), null));
                    // Same current-site province check as on the Taobao path, placed right after
                    // the province is known.
                    if (!string.IsNullOrEmpty(importTitle))
                    {
                        string[] titleParts = importTitle.Split('-');
                        if ((string)GetDrarelorSendProvince(billEntity) != titleParts[0])
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}此运单号码寄件省份不等于当前网点所在省份（{1}），无法导入", billCode, titleParts[0]) });
                            continue;
                        }
                    }
                    // The city is looked up within the sender province's area id; a missing column
                    // 6 leaves it empty for the shared check to reject.
                    SetDrarelorSendCity(billEntity, row[6] != DBNull.Value
                        ? CommonValidate.GetAreaFullName((string)FilterByRegularText(row[6].ToString()), CommonValidate.GetAreaId((string)GetDrarelorSendProvince(billEntity), null).ToString())
                        : "");
                    if (row[7] != DBNull.Value)
                    {
                        // When the county cell text equals the city cell text, the resolved city
                        // is reused as the county; for example city "X" and county "X" store the
                        // resolved city in both fields.
                        SetDrarelorSendCounty(billEntity, row[6].ToString() != row[7].ToString()
                            ? CommonValidate.GetAreaFullName((string)FilterByRegularText(row[7].ToString()), CommonValidate.GetAreaId((string)GetDrarelorSendCity(billEntity), null).ToString())
                            : (string)GetDrarelorSendCity(billEntity));
                    }
                    else
                    {
                        SetDrarelorSendCounty(billEntity, "");
                    }

                    if (row[8] != DBNull.Value)
                    {
                        // A detail address reduced to empty by cleaning rejects the row, while a
                        // missing cell just stores an empty detail, which is rejected a little
                        // later by the shared empty-detail check.
                        string cleanedSendAddress = (string)CleanCharSpaces(row[8].ToString());
                        if (string.IsNullOrEmpty(cleanedSendAddress))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号，寄件详细地址存在特殊字符，请仔细检查", billCode) });
                            continue;
                        }
                        SetDrarelorSendDetailAddress(billEntity, cleanedSendAddress.Length > 50 ? cleanedSendAddress.Substring(0, 50) : cleanedSendAddress);
                    }
                    else
                    {
                        SetDrarelorSendDetailAddress(billEntity, "");
                    }
                    // Built the same way as on the Taobao path: province, city, county and detail
                    // joined directly.
                    SetDrarelorSendAddress(billEntity, string.Concat(GetDrarelorSendProvince(billEntity), GetDrarelorSendCity(billEntity), GetDrarelorSendCounty(billEntity), GetDrarelorSendDetailAddress(billEntity)));

                    // Missing receiver cells become empty strings, caught by the shared receiver
                    // checks.
                    SetDrarelorReceiveMan(billEntity, row[9] == DBNull.Value ? "" : row[9].ToString());
                    SetDrarelorReceivePhone(billEntity, row[10] == DBNull.Value ? "" : row[10].ToString());
                    // The receiver province, city and county follow the same filter and
                    // parent-scoped lookup chain as the sender's.
                    SetDrarelorReceiveProvince(billEntity, row[11] == DBNull.Value ? "" : CommonValidate.GetAreaFullName((string)FilterByRegularText(row[11].ToString()), null));
                    SetDrarelorReceiveCity(billEntity, row[12] != DBNull.Value
                        ? CommonValidate.GetAreaFullName((string)FilterByRegularText(row[12].ToString()), CommonValidate.GetAreaId((string)GetDrarelorReceiveProvince(billEntity), null).ToString())
                        : "");
                    if (row[13] != DBNull.Value)
                    {
                        // If the county text matches the city text, the resolved city is copied
                        // into the county, mirroring the sender rule.
                        SetDrarelorReceiveCounty(billEntity, row[13].ToString() != row[12].ToString()
                            ? CommonValidate.GetAreaFullName((string)FilterByRegularText(row[13].ToString()), CommonValidate.GetAreaId((string)GetDrarelorReceiveCity(billEntity), null).ToString())
                            : (string)GetDrarelorReceiveCity(billEntity));
                    }
                    else
                    {
                        SetDrarelorReceiveCounty(billEntity, "");
                    }
                    // The receive address is assembled from the resolved parts plus the cleaned,
                    // truncated load destination.
                    SetDrarelorReceiveAddress(billEntity, string.Concat(GetDrarelorReceiveProvince(billEntity), GetDrarelorReceiveCity(billEntity), GetDrarelorReceiveCounty(billEntity), GetDrarelorLoadDestination(billEntity)));
                    // An empty goods cell defaults to a generic name; longer text is cut to 15
                    // characters.
                    SetDrarelorGoodsName(billEntity, row[15] == DBNull.Value ? "物品" : (row[15].ToString().Length > 15 ? row[15].ToString().Substring(0, 15) : row[15].ToString()));
                    #endregion
                }

                #region 判断寄件人信息
                // From here on both paths share the same checks, so Taobao data and spreadsheet
                // data must meet the same rules.
                string sendMan = (string)GetDrarelorSendMan(billEntity);
                if (string.IsNullOrEmpty(sendMan))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，发件人名称未填写", billCode, taobaoTag) });
                    continue;
                }
                if (sendMan.Contains("*"))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，发件人名称不允许有*号字符", billCode, taobaoTag) });
                    continue;
                }
                // HasFilterCharFlag is checked after the asterisk test, so an asterisk always gets
                // its own message.
                if (HasFilterCharFlag(sendMan))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，发件人名称不允许有特殊字符", billCode, taobaoTag) });
                    continue;
                }
                string sendPhone = (string)GetDrarelorSendPhone(billEntity);
                // Only emptiness is tested here; the format test follows.
                if (sendPhone.Length == 0)
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，无寄件电话，提取失败", billCode, taobaoTag) });
                    continue;
                }
                // Both results are kept: sendIsMobile also decides later whether a sender message
                // flag may be set.
                bool sendIsMobile = Regex.IsMatch(sendPhone, mobilePattern);
                bool sendIsTelephone = Regex.IsMatch(sendPhone, telephonePattern);
                // A phone is accepted if it matches either the mobile or the fixed-line pattern.
                if (!sendIsMobile && !sendIsTelephone)
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件电话格式不正确", billCode, taobaoTag) });
                    continue;
                }
                // These local copies of the province, city and county are reused later for payment
                // limits, area ids and the forbidden-area key.
                string sendProvince = (string)GetDrarelorSendProvince(billEntity);
                if (string.IsNullOrEmpty(sendProvince))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件省份格式不正确，请填写", billCode, taobaoTag) });
                    continue;
                }
                string sendCity = (string)GetDrarelorSendCity(billEntity);
                if (string.IsNullOrEmpty(sendCity))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件城市格式不正确，请填写", billCode, taobaoTag) });
                    continue;
                }
                string sendCounty = (string)GetDrarelorSendCounty(billEntity);
                if (string.IsNullOrEmpty(sendCounty))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件区县格式不正确，请填写", billCode, taobaoTag) });
                    continue;
                }
                string sendDetail = (string)GetDrarelorSendDetailAddress(billEntity);
                if (string.IsNullOrEmpty(sendDetail))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件详细地址为空，请填写", billCode, taobaoTag) });
                    continue;
                }
                // Fewer than 3 characters is rejected; the 50-character upper bound in the message
                // is already ensured by the earlier truncation.
                if (sendDetail.Length < 3)
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件详细地址最少3个字，最多不能超过50个字", billCode, taobaoTag) });
                    continue;
                }
                // Three number tests are combined so that a detail address made only of digits is
                // rejected in any of the forms these helpers accept.
                if (IsNumericValue(sendDetail) || IsIntValue(sendDetail) || IsDoubleValue(sendDetail))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件详细地址不能全部为数字", billCode, taobaoTag) });
                    continue;
                }
                // The letter-only pattern is built once per row and reused for the receiver detail
                // address below.
                Regex letterRegex = new Regex("^[A-Za-z]+$");
                if (letterRegex.IsMatch(sendDetail))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，寄件详细地址不能全部为字母", billCode, taobaoTag) });
                    continue;
                }
                #endregion

                #region 判断收件人信息
                string receiveMan = (string)GetDrarelorReceiveMan(billEntity);
                if (string.IsNullOrEmpty(receiveMan))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件人名称未填写", billCode, taobaoTag) });
                    continue;
                }
                if (receiveMan.Contains("*"))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件人名称不允许有*号字符", billCode, taobaoTag) });
                    continue;
                }
                if (HasFilterCharFlag(receiveMan))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件人名称不允许有特殊字符", billCode, taobaoTag) });
                    continue;
                }
                // For the second order kind, an empty column 10 gets the fixed receiver number;
                // this covers the spreadsheet path, where it was not set earlier.
                if (row[2].ToString().Contains("优鲜送"))
                {
                    // A non-empty column 10 keeps the phone already set, and it must still pass
                    // the format test below like any other number.
                    if (row[10].ToString() == "")
                    {
                        SetDrarelorReceivePhone(billEntity, "4000000000");
                    }
                }
                else if (((string)GetDrarelorReceivePhone(billEntity)).Length == 0)
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，无收件电话", billCode, taobaoTag) });
                    continue;
                }
                string receivePhone = (string)GetDrarelorReceivePhone(billEntity);
                // receiveIsMobile is kept because receiver message flags can only be set for a
                // mobile number.
                bool receiveIsMobile = Regex.IsMatch(receivePhone, mobilePattern);
                bool receiveIsTelephone = Regex.IsMatch(receivePhone, telephonePattern);
                if (!receiveIsMobile && !receiveIsTelephone)
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件电话格式不正确", billCode, taobaoTag) });
                    continue;
                }
                string receiveProvince = (string)GetDrarelorReceiveProvince(billEntity);
                if (string.IsNullOrEmpty(receiveProvince))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件省份格式不正确，请填写", billCode, taobaoTag) });
                    continue;
                }
                string receiveCity = (string)GetDrarelorReceiveCity(billEntity);
                if (string.IsNullOrEmpty(receiveCity))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件城市格式不正确，请填写", billCode, taobaoTag) });
                    continue;
                }
                string receiveCounty = (string)GetDrarelorReceiveCounty(billEntity);
                if (string.IsNullOrEmpty(receiveCounty))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件区县格式不正确，请填写", billCode, taobaoTag) });
                    continue;
                }
                // The load destination acts as the receiver detail address and gets the same
                // length, digit and letter rules as the sender detail.
                string loadDestination = (string)GetDrarelorLoadDestination(billEntity);
                if (string.IsNullOrEmpty(loadDestination))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件详细地址为空，请填写", billCode, taobaoTag) });
                    continue;
                }
                if (loadDestination.Length < 3)
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件详细地址最少3个字，最多不能超过50个字，不可以全英文、全数字", billCode, taobaoTag) });
                    continue;
                }
                if (IsNumericValue(loadDestination) || IsIntValue(loadDestination) || IsDoubleValue(loadDestination))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件详细地址不能全部为数字", billCode, taobaoTag) });
                    continue;
                }
                if (letterRegex.IsMatch(loadDestination))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{1}运单号，收件详细地址不能全部为字母", billCode, taobaoTag) });
                    continue;
                }
                // On the spreadsheet path the goods name defaults to a generic value when the cell
                // is missing, so this fails only for a cell holding empty text.
                if (string.IsNullOrEmpty((string)GetDrarelorGoodsName(billEntity)))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}{1}运单号，物品类型为空，请填写", billCode, taobaoTag) });
                    continue;
                }
                #endregion

                // Electric and special electric codes take optional amounts from the row. All
                // other codes take amounts only when their pattern says they are cash-on-delivery
                // or to-payment bills.
                if (Regex.IsMatch(billCode, electricBillPattern) || Regex.IsMatch(billCode, specialElectricBillPattern))
                {
                    #region 电子面单到付和代收
                    decimal toPaymentValue = 0;
                    decimal goodsPaymentValue = 0;
                    // Column 19 is the to-payment amount and column 18 the goods payment; text
                    // that does not parse leaves the value at 0, so it counts as not entered.
                    if (row[19] != DBNull.Value && !string.IsNullOrEmpty(row[19].ToString()))
                    {
                        decimal.TryParse(row[19].ToString(), out toPaymentValue);
                    }
                    if (row[18] != DBNull.Value && !string.IsNullOrEmpty(row[18].ToString()))
                    {
                        decimal.TryParse(row[18].ToString(), out goodsPaymentValue);
                    }
                    // Both negative is rejected, but one negative amount alone passes; because
                    // only values above 0 are stored, it ends up as 0. Example: goods -5 and to 0
                    // store both as 0.
                    if (goodsPaymentValue < 0 && toPaymentValue < 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号到付和代收不允许同时为负数，请正确填写", billCode) });
                        continue;
                    }
                    // Only one of the two amounts may be positive on an electric bill.
                    if (goodsPaymentValue > 0 && toPaymentValue > 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号到付和代收不允许同时录入，只能录入一个，请正确填写", billCode) });
                        continue;
                    }
                    // ORDER_TYPE was already set by the spreadsheet path, with 2 for the second
                    // order kind. On the Taobao path it is never set before this point, so the
                    // order type cell is read directly as well.
                    if ((goodsPaymentValue > 0 || toPaymentValue > 0) && (billEntity.ORDER_TYPE == 2 || row[2].ToString().Contains("优鲜送")))
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号为电子面单，电子面单录入代收或到付金额时，订单类型只能为普通，不支持优鲜送", billCode) });
                        continue;
                    }
                    if (toPaymentValue > 0)
                    {
                        // The to-payment amount on electric bills is capped at 5000 inclusive, in
                        // the currency before any Hong Kong conversion.
                        if (toPaymentValue > 5000)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}电子面单到付金额只能录入0-5000元，请重新填写", billCode) });
                            continue;
                        }
                        // Amounts are rounded to two decimals; Math.Round defaults to banker's
                        // rounding, so 12.345 becomes 12.34.
                        billEntity.TOPAYMENT = Math.Round(toPaymentValue, 2);
                    }
                    else
                    {
                        billEntity.TOPAYMENT = 0;
                    }
                    if (goodsPaymentValue > 0)
                    {
                        // Goods payment must fall within the bounds defined in BillAppMessage,
                        // both ends inclusive.
                        if (goodsPaymentValue < BillAppMessage.MinElectricBillGoodsPayment || goodsPaymentValue > BillAppMessage.MaxElectricBillGoodsPayment)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}电子面单代收金额只能录入{1}-{2}元，请重新填写", billCode, BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment) });
                            continue;
                        }
                        billEntity.GOODS_PAYMENT = Math.Round(goodsPaymentValue, 2);
                    }
                    else
                    {
                        billEntity.GOODS_PAYMENT = 0;
                    }
                    #endregion
                }
                else
                {
                    // Non-electric bills start with both amounts at 0; each pattern block below
                    // may then set one of them.
                    billEntity.TOPAYMENT = 0;
                    billEntity.GOODS_PAYMENT = 0;

                    #region 判断代收货款
                    // A goods-payment bill needs a positive, parseable column 18 and forces
                    // ORDER_TYPE to 1, overriding any second-kind value set earlier.
                    if (Regex.IsMatch(billCode, goodsPaymentBillPattern))
                    {
                        billEntity.ORDER_TYPE = 1;
                        if (row[18] == DBNull.Value || string.IsNullOrEmpty(row[18].ToString()))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}代收面单代收金额必填,且必须大于0，请重新输入", billCode) });
                            continue;
                        }
                        decimal goodsPayment;
                        if (!decimal.TryParse(row[18].ToString(), out goodsPayment))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号代收货款不能填写非法数字", billCode) });
                            continue;
                        }
                        if (goodsPayment <= 0)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号代收货款输入有误，必须大于0", billCode) });
                            continue;
                        }
                        decimal maxGoodsPayment = 0;
                        // CheckProvinceToProvinceGoodsPayMent both confirms that the
                        // sender-to-receiver route accepts a goods payment and returns its upper
                        // limit through the ref argument.
                        if (!CommonValidate.CheckProvinceToProvinceGoodsPayMent(sendProvince, receiveProvince, receiveCity, receiveCounty, ref maxGoodsPayment))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号收件省市区填写有误，代收货款无法录入", billCode) });
                            continue;
                        }
                        // The limit is inclusive: with maxGoodsPayment 3000, an amount of 3000
                        // passes and 3000.01 fails.
                        if (goodsPayment > maxGoodsPayment)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{2}运单号代收货款输入有误，必须大于0，小于等于{1}", billCode, maxGoodsPayment, taobaoTag) });
                            continue;
                        }
                        billEntity.GOODS_PAYMENT = Math.Round(goodsPayment, 2);
                    }
                    #endregion

                    #region 判断到付款
                    // This block runs independently of the goods-payment block, so a code matching
                    // both patterns must supply valid amounts in both columns.
                    if (Regex.IsMatch(billCode, toPaymentBillPattern))
                    {
                        billEntity.ORDER_TYPE = 1;
                        if (row[19] == DBNull.Value || string.IsNullOrEmpty(row[19].ToString()))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}到付面单到付金额必填,且必须大于0，请重新输入", billCode) });
                            continue;
                        }
                        decimal toPayment;
                        if (!decimal.TryParse(row[19].ToString(), out toPayment))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号到付款不能填写非法数字", billCode) });
                            continue;
                        }
                        if (toPayment <= 0)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号到付款输入有误，必须大于0", billCode) });
                            continue;
                        }
                        decimal maxToPayment = 0;
                        // IsOpenToPayment checks whether the receiver area accepts to-payment and
                        // returns the maximum amount through the ref argument.
                        if (!BillHelper.IsOpenToPayment(receiveProvince, receiveCity, receiveCounty, ref maxToPayment))
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号收件省市区填写有误，到付款无法录入", billCode) });
                            continue;
                        }
                        if (toPayment > maxToPayment)
                        {
                            errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}{2}运单号到付款输入有误，必须大于0，小于等于{1}", billCode, maxToPayment, taobaoTag) });
                            continue;
                        }
                        billEntity.TOPAYMENT = Math.Round(toPayment, 2);
                    }
                    #endregion
                }

                #region 香港地区金额换算
                // Conversion happens after all limit checks, so limits apply to the amounts as
                // entered. Example: to-payment 100 with a rate of 0.9 is stored as 90.00.
                if (receiveProvince == "香港特别行政区" && !string.IsNullOrEmpty(chargeRate))
                {
                    if (billEntity.TOPAYMENT > 0)
                    {
                        billEntity.TOPAYMENT = Math.Round(billEntity.TOPAYMENT.Value * Convert.ToDecimal(chargeRate), 2);
                    }
                    if (billEntity.GOODS_PAYMENT > 0)
                    {
                        billEntity.GOODS_PAYMENT = Math.Round(billEntity.GOODS_PAYMENT.Value * Convert.ToDecimal(chargeRate), 2);
                    }
                }
                #endregion

                #region 判断物品重量
                decimal weight;
                // A missing or non-numeric weight becomes 0 instead of an error; insured bills
                // reject that 0 further down.
                if (row[16] == DBNull.Value || !decimal.TryParse(row[16].ToString(), out weight))
                {
                    billEntity.FEE_WEIGHT = 0;
                }
                else
                {
                    if (weight < 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}单号物品重量不可以小于0，请正确填写表格数据。", billCode) });
                        continue;
                    }
                    // Weights above 100 are capped at 100; otherwise the cell is rounded to two
                    // decimals, so 120 stores 100 and 2.345 stores 2.34.
                    billEntity.FEE_WEIGHT = weight > 100 ? 100 : Math.Round(Convert.ToDecimal(row[16]), 2);
                }
                #endregion

                #region 保价面单
                decimal maxStorePrice = 0;
                // IsStoreBillCode is given the raw cell text, tabs included, and returns the
                // insured value ceiling for that code through maxStorePrice.
                if (CommonValidate.IsStoreBillCode(excelCode, ref maxStorePrice))
                {
                    // Insured bills also force ORDER_TYPE to 1, whatever earlier steps set.
                    billEntity.ORDER_TYPE = 1;
                    if (string.IsNullOrEmpty(row[22].ToString()) || row[22] == DBNull.Value)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}保价面单保价金额必填，请正确填写表格数据。", billCode) });
                        continue;
                    }
                    // Insured bills need a positive weight, so a missing or unparsable weight
                    // cell, stored as 0 above, rejects the row here.
                    if (billEntity.FEE_WEIGHT <= 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}保价单号物品重量必填，不可以小于等于0，请正确填写表格数据", billCode) });
                        continue;
                    }
                    // Text that is not a number is reported as a row error, like a value that is
                    // not greater than zero.
                    decimal storePrice;
                    if (!decimal.TryParse(row[22].ToString(), out storePrice) || storePrice <= 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}保价面单保价金额必填，且必须大于0，请正确填写表格数据。", billCode) });
                        continue;
                    }
                    // The ceiling is inclusive: a declared value equal to maxStorePrice is
                    // accepted.
                    if (storePrice > maxStorePrice)
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}保价面单已超出规定保价金额最大值{1}，请正确填写表格数据。", billCode, maxStorePrice) });
                        continue;
                    }
                    billEntity.STORE_PRICE = Math.Round(storePrice, 2);
                }
                else
                {
                    billEntity.STORE_PRICE = 0;
                }
                #endregion

                #region 判断收件区域是否允许代收
                // Only rows that will carry a goods payment after conversion are checked against
                // the area table.
                if (billEntity.GOODS_PAYMENT.GetValueOrDefault() > 0)
                {
                    // The lookup key is "province-city-county" built from the resolved receiver
                    // names; any returned flag containing "1" marks the area as closed to goods
                    // payment.
                    string forbiddenFlag = (string)FilterGoodsPaymentAreaTable(CommonValidate.GetArea(true), string.Concat(new string[] { receiveProvince, "-", receiveCity, "-", receiveCounty }));
                    if (forbiddenFlag != null && forbiddenFlag.Contains("1"))
                    {
                        errorList.Add(new ApplicationErrorInfo { MailCode = billCode, ErrorTitle = string.Format("{0}运单号收件区域不允许录入代收货款", billCode) });
                        continue;
                    }
                }
                #endregion

                #region 封装数据
                // From here on every check has passed, so these steps only fill bookkeeping fields
                // from the current user and the remaining columns.
                SetDrarelorSendDate(billEntity, DateTime.Now);
                SetDrarelorSendSite(billEntity, GetUserCompanyName(UserCenter.UserInfo));
                SetDrarelorSendSiteId(billEntity, Convert.ToDecimal(GetUserCompanyId(UserCenter.UserInfo)));
                SetDrarelorCustomer(billEntity, row[1] == DBNull.Value ? "" : row[1].ToString());

                decimal tranFee;
                // Column 17 is the freight fee; a missing or non-numeric cell stores 0 instead of
                // rejecting the row.
                if (row[17] != DBNull.Value && decimal.TryParse(row[17].ToString(), out tranFee))
                {
                    billEntity.TRAN_FEE = Math.Round(Convert.ToDecimal(row[17]), 2);
                }
                else
                {
                    billEntity.TRAN_FEE = 0;
                }

                // The return bill code in column 20 is optional, but a non-empty one must match
                // the return bill pattern.
                string returnBillCode = row[20] == DBNull.Value ? "" : row[20].ToString();
                if (!string.IsNullOrEmpty(returnBillCode) && !Regex.IsMatch(returnBillCode, returnBillPattern))
                {
                    errorList.Add(new ApplicationErrorInfo { MailCode = excelCode, ErrorTitle = string.Format("{0}运单号的回单编号填写有误", billCode) });
                    continue;
                }
                SetDrarelorReturnBillCode(billEntity, returnBillCode);
                SetDrarelorTakeMan(billEntity, row[21] == DBNull.Value ? "" : row[21].ToString());
                // The inner piece count is always set to 1 for imported bills.
                billEntity.INER_NUM = 1;

                string remark = "来自运单导入，" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                // Any remark in column 23 gets the import note appended directly after it, with no
                // separator.
                SetDrarelorRemark(billEntity, row[23] == DBNull.Value ? remark : row[23].ToString() + remark);
                SetDrarelorCreateUserName(billEntity, GetUserName(UserCenter.UserInfo));
                SetDrarelorCreateSite(billEntity, GetUserCompanyCode(UserCenter.UserInfo));
                SetDrarelorCreateOn(billEntity, DateTime.Now);
                // Area ids are looked up again by full name with no parent id, using the validated
                // local copies of each level.
                SetDrarelorSendProviId(billEntity, CommonValidate.GetAreaId(sendProvince, null));
                SetDrarelorSendCouId(billEntity, CommonValidate.GetAreaId(sendCounty, null));
                SetDrarelorSendCityId(billEntity, CommonValidate.GetAreaId(sendCity, null));
                SetDrarelorReceiveProviId(billEntity, CommonValidate.GetAreaId(receiveProvince, null));
                SetDrarelorReceiveCityId(billEntity, CommonValidate.GetAreaId(receiveCity, null));
                SetDrarelorReceiveCouId(billEntity, CommonValidate.GetAreaId(receiveCounty, null));
                SetDrarelorCreateUserNameId(billEntity, Convert.ToDecimal(GetUserId(UserCenter.UserInfo)));
                SetDrarelorCreateSiteId(billEntity, Convert.ToDecimal(GetUserCompanyId(UserCenter.UserInfo)));
                // The insured and return flags are derived from the values stored above, so they
                // stay consistent with STORE_PRICE and the return code.
                billEntity.BL_STORE_PRICE = billEntity.STORE_PRICE > 0 ? 1 : 0;
                billEntity.BL_RETURN_BILL = returnBillCode.Length > 0 ? 1 : 0;
                // Payment type is worked out by BackPayMentType from the customer text and the
                // final, possibly converted, amounts.
                SetDrarelorPaymentType(billEntity, CommonValidate.BackPayMentType((string)GetDrarelorCustomer(billEntity), billEntity.TOPAYMENT, billEntity.GOODS_PAYMENT));
                #endregion

                #region 短信通知
                // Each accepted bill gets a message entity keyed by the same bill code, attached
                // to the entity so both are saved together.
                DRARELOR_BILL_MESSAGEEntity billMessage = new DRARELOR_BILL_MESSAGEEntity();
                SetMessageBillCode(billMessage, GetDrarelorBillCode(billEntity));
                SetMessageCreateUserName(billMessage, GetUserName(UserCenter.UserInfo));
                SetMessageCreateSite(billMessage, GetUserCompanyName(UserCenter.UserInfo));
                SetMessageCreateOn(billMessage, DateTime.Now);

                // A sender message is set only when the sender phone matched the mobile pattern,
                // column 24 is exactly "是" and billCount is positive.
                billMessage.SEND_SIGN_TYPE = (sendIsMobile && row[24] != DBNull.Value && billCount > 0 && row[24].ToString() == "是") ? 1 : 0;
                // Receiver and dispatch messages in columns 25 and 26 follow the same rule, but
                // depend on the receiver phone being a mobile.
                if (receiveIsMobile)
                {
                    billMessage.DISP_RECEIVE_TYPE = (row[25] != DBNull.Value && billCount > 0 && row[25].ToString() == "是") ? 1 : 0;
                    billMessage.DISP_DISPA_TYPE = (row[26] != DBNull.Value && billCount > 0 && row[26].ToString() == "是") ? 1 : 0;
                }
                else
                {
                    billMessage.DISP_RECEIVE_TYPE = 0;
                    billMessage.DISP_DISPA_TYPE = 0;
                }

                // The bill-level message flag is 1 when any of the three message types is on.
                billEntity.BL_MESSAGE = (billMessage.DISP_RECEIVE_TYPE == 1 || billMessage.DISP_DISPA_TYPE == 1 || billMessage.SEND_SIGN_TYPE == 1) ? 1 : 0;
                SetExtendDrarelorBillMessage(billEntity, billMessage);
                #endregion

                // Added only after every check has passed, so a rejected row never reaches the
                // batch insert.
                importList.Add(billEntity);
            }

            // Refreshes the progress text once more so it shows the final row count and error
            // total after the last row.
            splashManager.SetWaitFormDescription(string.Format("当前:{0}/{1}--错误:{2}", many, chooseDt.Rows.Count, errorList.Count));
            // When nothing passed, no insert is attempted and the caller's list is left as it was.
            if (importList.Count <= 0)
            {
                return false;
            }
            splashManager.SetWaitFormDescription(string.Format("正在提交本地{0}条运单记录.....", importList.Count));
            // All accepted bills are written with a single AddMultiLocalBill call; if it fails,
            // the method returns false without touching the grid or list.
            if (!CommonValidate.AddMultiLocalBill(importList))
            {
                return false;
            }
            string[] billCodes = importList.Select(item => (string)GetDrarelorBillCode(item)).ToArray();
            // The grid is reloaded with only the just-imported codes read back from the local
            // store, then scrolled to the last row.
            SetGridDataSource(gridControl, GetLocalBillTable(billCodes));
            MoveGridToLast(gridView);
            list = importList;
            return true;
        }
    }
}
