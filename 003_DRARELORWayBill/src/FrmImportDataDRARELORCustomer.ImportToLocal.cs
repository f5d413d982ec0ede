/*
 * Turns the rows of an imported spreadsheet table into waybill records, checks each row, saves the
 * valid ones to the local store in one batch and shows them in the grid. The patterns for bill
 * numbers and phone numbers, and the currency factor, are read once before the loop. Each row then
 * passes through a fixed run of checks. The first failing check appends one entry to errorList
 * through AddImportError and skips the row. Rows that pass every check are built into a model,
 * collected, and written together; the caller's list is replaced only when that write succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;

using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;


namespace DRARELOR.WayBill
{
    public partial class FrmImportDataDRARELORCustomer : BaseForm
    {        
        /// <summary>
        /// 导入Excel添加运单记录到本地操作 
        /// </summary>
        /// <param name="chooseDt">ChooseDt</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ImportToLocal(System.Data.DataTable chooseDt, ref List<DRARELOR_BILLEntityExtend> list, ref List<ApplicationErrorInfo> errorList)
        {
            // Holds only the rows that passed every check. It is used both for the in-batch
            // duplicate test and as the batch handed to AddMultiLocalBill.
            List<DRARELOR_BILLEntityExtend> localList = new List<DRARELOR_BILLEntityExtend>();
            // All patterns are resolved once, before the loop, so every row is tested against the
            // same rules. They are later passed to IsRegexMatch as pattern strings.
            string mobileRule = (string)ResolveMobileRule();
            string phoneRule = (string)ResolvePhoneRule();
            string toBillRule = (string)ResolveToBillRule();
            string goodsPayBillRule = (string)ResolveGoodsPayBillRule();
            string billRule = (string)ResolveBillRule();
            string dangDangBillRule = (string)ResolveDangDangBillRule();
            ResolveReturnBillRule();
            string elecBillRule = (string)ResolveElecBillRule();
            // Order-type labels that are matched against the spreadsheet's order-type cell further
            // down to choose ORDER_TYPE 1 or 2.
            string orderTypeDefalut = "普通";
            string orderTypeGood = "优鲜送";

            // Reads an enabled item from the user-centre SQLite database by fixed item code and
            // item name. Its value is used further down as the multiplier for collection amounts
            // on Hong Kong shipments.
            var item = new BaseItemDetailsManager(new SqLiteHelper((string)GetUserCenterDbConnection()), (BaseUserInfo)GetUserInfo(), "ItemsDrarelorCurrencyTransfer");
            var pars = new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemCode, "港币(HKD)"),
                                new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemName, "人民币"),
                                new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldEnabled, 1)                                
                            };
            // If no value is found here, the Hong Kong conversion below is skipped, because it
            // needs setCurrency to be non-empty.
            string setCurrency = item.GetProperty(pars, BaseItemDetailsEntity.FieldItemValue);
            // Counts every row visited, rejected ones included, so the progress caption shows rows
            // processed rather than rows accepted.
            int i = 0;
            foreach (DataRow chooseValue in chooseDt.Rows)
            {
                // Appended to most validation messages only while the select-all box is checked;
                // otherwise it adds nothing to the text.
                string sourceName = IsChecked(selectAllCheck) ? "淘宝" : "";
                // The pre-increment makes the caption 1-based. For example, with 10 rows the first
                // pass shows 1/10 together with the current error count.
                splashManager.SetWaitFormCaption(string.Format("当前:{0}/{1}--错误:{2}", ++i, chooseDt.Rows.Count, errorList.Count));
                // A missing bill number is logged under a fixed key, because no bill code exists
                // to identify the row.
                if (chooseValue["运单号"] == DBNull.Value || string.IsNullOrEmpty(chooseValue["运单号"].ToString()))
                {
                    AddImportError(errorList, "空运单号", "请填写运单号，Excel运单数据无效");
                    continue;
                }
                // Tabs are stripped before trimming. Cells copied from spreadsheets can carry
                // embedded tab characters that Trim alone would not remove from the middle.
                string tempBillCode = chooseValue["运单号"].ToString().Replace("\t", "").Trim();
                // A number that matches the electronic pattern must also pass IsElecBill. Any
                // other number must match the general bill pattern. A number that fails either
                // test is rejected and the row is skipped.
                if (IsRegexMatch(tempBillCode, elecBillRule))
                {
                    if (!IsElecBill(tempBillCode))
                    {
                        AddImportError(errorList, tempBillCode, string.Format("{0},警告：非法电子面单单号，请举报至021-55550100，有奖励，不举报会被处罚哦！", tempBillCode));
                        continue;
                    }
                }
                else if (!IsRegexMatch(tempBillCode, billRule))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0},警告：非法单号，请举报至021-55550100，有奖励，不举报会被处罚哦！", tempBillCode));
                    continue;
                }
                // Rejects numbers that already exist in the local store. This is a lookup against
                // the database, done once per row.
                if (GetRowCount2(GetTableRows(GetLocalBillByCode(new string[] { tempBillCode }))) > 0)
                {
                    AddImportError(errorList, tempBillCode, string.Format("本地已经存在{0}运单号记录，请勿重复录单", tempBillCode));
                    continue;
                }
                // Rejects a repeat within the same spreadsheet. Only accepted rows are in
                // localList, so if the first occurrence was rejected, a later occurrence of the
                // same number can still be accepted.
                if (localList.Any(p => p.BILL_CODE == tempBillCode))
                {
                    AddImportError(errorList, tempBillCode, string.Format("Excel中存在多个{0}运单号记录，请勿重复录单", tempBillCode));
                    continue;
                }

                DRARELOR_BILLEntityExtend model = new DRARELOR_BILLEntityExtend();
                SetBillCode(model, tempBillCode);
                // The value read back from the model is used in message text, while tempBillCode
                // stays the key of each error entry.
                string billCode = ((string)GetBillCode(model)).Trim();
                // Only a null cell is rejected here. An empty address passes this test and is
                // caught later by the detailed-address checks.
                if (chooseValue["收件人详细地址"] == DBNull.Value)
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}运单号，收件人详细地址未填写", billCode));
                    continue;
                }
                // Addresses longer than 50 characters are truncated rather than rejected. For
                // example, a 60-character address keeps its first 50 characters.
                string receiveAddress = (string)FilterCharSpace(chooseValue["收件人详细地址"].ToString().Trim());
                SetLoadDestination(model, receiveAddress.Length > 50 ? receiveAddress.Substring(0, 50) : receiveAddress);

                //寄件人信息
                SetSendMan(model, chooseValue["发件人姓名"] == DBNull.Value ? "" : chooseValue["发件人姓名"].ToString().Trim());
                SetSendPhone(model, chooseValue["发件电话"] == DBNull.Value ? "" : chooseValue["发件电话"].ToString().Trim());
                // The province name is expanded to its full area name with no parent area. The
                // resolved name is then used as the parent for the city lookup.
                SetSendProvince(model, chooseValue["发件省份"] == DBNull.Value ? "" : DRARELOR.WayBill.Utilities.CommonValidate.GetAreaFullName(chooseValue["发件省份"].ToString().Trim(), null));
                // When the branch region is set, its first '-' segment must equal the sender
                // province. For example, "A-B-C" requires the sender province to be "A".
                if (!IsNullOrEmptyString(branchRegion))
                {
                    string[] regions = (string[])SplitString(branchRegion, new char[] { '-' });
                    if (AreStringsNotEqual(GetSendProvince(model), regions[0]))
                    {
                        AddImportError(errorList, tempBillCode, string.Format("{0}此运单号码寄件省份不等于当前网点所在省份（{1}），无法导入", tempBillCode, regions[0]));
                        continue;
                    }
                }
                // The city name is resolved under the area id of the already resolved province, so
                // the province must be set before the city.
                SetSendCity(model, chooseValue["发件城市"] != DBNull.Value
                    ? DRARELOR.WayBill.Utilities.CommonValidate.GetAreaFullName(chooseValue["发件城市"].ToString().Trim(), DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId((string)GetSendProvince(model), null).ToString())
                    : "");
                // When the county text equals the city text, the county takes the resolved city
                // name. Otherwise the county is resolved under the city's area id. A null county
                // cell gives an empty county.
                SetSendCounty(model, chooseValue["发件区县"] != DBNull.Value
                    ? (!AreStringsEqual(chooseValue["发件城市"].ToString().Trim(), chooseValue["发件区县"].ToString().Trim())
                        ? DRARELOR.WayBill.Utilities.CommonValidate.GetAreaFullName(chooseValue["发件区县"].ToString().Trim(), DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId((string)GetSendCity(model), null).ToString().Trim())
                        : ((string)GetSendCity(model)).Trim())
                    : "");
                if (chooseValue["发件详细地址"] != DBNull.Value)
                {
                    string sendAddress = (string)FilterCharSpace(chooseValue["发件详细地址"].ToString().Trim());
                    SetLoadDeparture(model, sendAddress.Length > 50 ? sendAddress.Substring(0, 50) : sendAddress);
                }
                else
                {
                    SetLoadDeparture(model, "");
                }
                // The full sender address is the trimmed province, city, county and detailed
                // address, joined in that order.
                SetSendAddress(model, ConcatStrings(TrimString(GetSendProvince(model)), TrimString(GetSendCity(model)), TrimString(GetSendCounty(model)), TrimString(GetLoadDeparture(model))));

                //收件人信息
                SetReceiveMan(model, chooseValue["收件人姓名"] == DBNull.Value ? "" : chooseValue["收件人姓名"].ToString().Trim());
                SetReceivePhone(model, chooseValue["收件电话"] == DBNull.Value ? "" : chooseValue["收件电话"].ToString().Trim());
                SetReceiveProvince(model, chooseValue["收件省份"] == DBNull.Value ? "" : DRARELOR.WayBill.Utilities.CommonValidate.GetAreaFullName(chooseValue["收件省份"].ToString().Trim(), null));
                SetReceiveCity(model, chooseValue["收件城市"] != DBNull.Value
                    ? DRARELOR.WayBill.Utilities.CommonValidate.GetAreaFullName(chooseValue["收件城市"].ToString().Trim(), DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId(((string)GetReceiveProvince(model)).Trim(), null).ToString().Trim())
                    : "");
                SetReceiveCounty(model, chooseValue["收件区县"] != DBNull.Value
                    ? (!AreStringsEqual(chooseValue["收件城市"].ToString().Trim(), chooseValue["收件区县"].ToString().Trim())
                        ? DRARELOR.WayBill.Utilities.CommonValidate.GetAreaFullName(chooseValue["收件区县"].ToString().Trim(), DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId((string)GetReceiveCity(model), null).ToString().Trim())
                        : ((string)GetReceiveCity(model)).Trim())
                    : "");
                SetReceiveAddress(model, ConcatStrings(TrimString(GetReceiveProvince(model)), TrimString(GetReceiveCity(model)), TrimString(GetReceiveCounty(model)), TrimString(GetLoadDestination(model))));

                // A null cell turns into an empty string through ToString, so a missing goods cell
                // also defaults to the generic goods label.
                SetGoodsName(model, chooseValue["商品信息"].ToString().Trim() == "" ? "物品" : chooseValue["商品信息"].ToString().Trim());
                model.FEE_WEIGHT = 0;
                string orderType = chooseValue["订单类型"].ToString();
                // ORDER_TYPE is 2 only when the cell contains the second label and not the default
                // label. For example, an empty cell gives 1, and a cell containing both labels
                // gives 1.
                if (ContainsText(orderType, orderTypeDefalut) || orderType == "" || !ContainsText(orderType, orderTypeGood))
                {
                    model.ORDER_TYPE = 1;
                }
                else
                {
                    model.ORDER_TYPE = 2;
                }

                // Sender checks run in a fixed order, and only the first failure is reported for a
                // row.
                if (IsNullOrEmptyString(GetSendMan(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，发件人名称未填写", billCode, sourceName));
                    continue;
                }
                if (ContainsText(GetSendMan(model), "*"))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，发件人名称不允许有*号字符", billCode, sourceName));
                    continue;
                }
                if (((string)GetSendPhone(model)).Length == 0)
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，无寄件电话，提取失败", billCode, sourceName));
                    continue;
                }
                // The phone number is accepted if it matches either the mobile pattern or the
                // landline pattern.
                if (!IsRegexMatch(GetSendPhone(model), mobileRule) && !IsRegexMatch(GetSendPhone(model), phoneRule))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件电话格式不正确", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetSendProvince(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件省份格式不正确，请填写", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetSendCity(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件城市格式不正确，请填写", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetSendCounty(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件区县格式不正确，请填写", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetLoadDeparture(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件详细地址为空，请填写", billCode, sourceName));
                    continue;
                }
                string loadDeparture = ((string)GetLoadDeparture(model)).Trim();
                // Only the lower bound is enforced here. The 50-character upper bound named in the
                // message is already guaranteed by the truncation done when the address was set.
                if (loadDeparture.Length < 3)
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件详细地址最少3个字，最多不能超过50个字", billCode, sourceName));
                    continue;
                }
                // Rejects addresses that are entirely numeric under any of the three parsers, for
                // example "12345" or "12.5".
                if (IsNumericValue(loadDeparture) || IsIntString(loadDeparture) || IsDoubleValue(loadDeparture))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件详细地址不能全部为数字", billCode, sourceName));
                    continue;
                }
                // Matches only ASCII letters from start to end, so "abc" is rejected while "abc1"
                // or text in Chinese passes.
                Regex letterRegex = new Regex("^[A-Za-z]+$");
                if (RegexMatches(letterRegex, loadDeparture))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，寄件详细地址不能全部为字母", billCode, sourceName));
                    continue;
                }

                // The receiver checks mirror the sender checks, including the same letter pattern
                // object.
                if (IsNullOrEmptyString(TrimString(GetReceiveMan(model))))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件人名称未填写", billCode, sourceName));
                    continue;
                }
                if (ContainsText(GetReceiveMan(model), "*"))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件人名称不允许有*号字符", billCode, sourceName));
                    continue;
                }
                if (((string)GetReceivePhone(model)).Length == 0)
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，无收件电话", billCode, sourceName));
                    continue;
                }
                if (!IsRegexMatch(GetReceivePhone(model), mobileRule) && !IsRegexMatch(GetReceivePhone(model), phoneRule))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件电话格式不正确", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetReceiveProvince(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件省份格式不正确，请填写", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetReceiveCity(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件城市格式不正确，请填写", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetReceiveCounty(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件区县格式不正确，请填写", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(GetLoadDestination(model)))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件详细地址为空，请填写", billCode, sourceName));
                    continue;
                }
                string loadDestination = ((string)GetLoadDestination(model)).Trim();
                if (loadDestination.Length < 3)
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件详细地址最少3个字，最多不能超过50个字，不可以全英文、全数字", billCode, sourceName));
                    continue;
                }
                if (IsNumericValue(loadDestination) || IsIntString(loadDestination) || IsDoubleValue(loadDestination))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件详细地址不能全部为数字", billCode, sourceName));
                    continue;
                }
                if (RegexMatches(letterRegex, loadDestination))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，收件详细地址不能全部为字母", billCode, sourceName));
                    continue;
                }
                if (IsNullOrEmptyString(TrimString(GetGoodsName(model))))
                {
                    AddImportError(errorList, tempBillCode, string.Format("{0}{1}运单号，物品类型为空，请填写", billCode, sourceName));
                    continue;
                }

                // Electronic and the second special kind of bill may carry either a to-pay amount
                // or a collection amount, but not both. Other bills take their amounts according
                // to the pattern they match.
                if (IsRegexMatch(tempBillCode, elecBillRule) || IsRegexMatch(tempBillCode, dangDangBillRule))
                {
                    //电子面单，到付和代收只能录入一个
                    if (chooseValue["代收金额"] == DBNull.Value && string.IsNullOrEmpty(chooseValue["代收金额"].ToString()))
                    {
                        model.TOPAYMENT = 0;
                        model.GOODS_PAYMENT = 0;
                    }
                    else
                    {
                        // A cell that cannot be parsed leaves the amount at 0, because TryParse
                        // sets its out value to zero on failure. Non-numeric text is therefore
                        // treated as no amount.
                        decimal goodsPayment = 0;
                        decimal toPayment = 0;
                        if (chooseValue["到付金额"] != DBNull.Value && !string.IsNullOrEmpty(chooseValue["到付金额"].ToString()))
                        {
                            decimal.TryParse(chooseValue["到付金额"].ToString(), out toPayment);
                        }
                        if (chooseValue["代收金额"] != DBNull.Value && !string.IsNullOrEmpty(chooseValue["代收金额"].ToString()))
                        {
                            decimal.TryParse(chooseValue["代收金额"].ToString(), out goodsPayment);
                        }
                        if (chooseValue["代收金额"] != DBNull.Value && !string.IsNullOrEmpty(chooseValue["代收金额"].ToString()))
                        {
                            decimal.TryParse(chooseValue["代收金额"].ToString(), out goodsPayment);
                        }
                        // A row is rejected only if both amounts are negative. A single negative
                        // amount falls through to the else branches below and is stored as 0. For
                        // example, collection -5 with to-pay 10 stores 0 and 10.
                        if (goodsPayment < 0 && toPayment < 0)
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号到付和代收不允许同时为负数，请正确填写", billCode));
                            continue;
                        }
                        if (goodsPayment > 0 && toPayment > 0)
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号到付和代收不允许同时录入，只能录入一个，请正确填写", billCode));
                            continue;
                        }
                        // An electronic bill that carries either amount must have order type 1.
                        if ((goodsPayment > 0 || toPayment > 0) && model.ORDER_TYPE == 2)
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号为电子面单，电子面单录入代收或到付金额时，订单类型只能为普通，不支持优鲜送", billCode));
                            continue;
                        }
                        if (goodsPayment > 0)
                        {
                            // The collection amount must lie within the configured minimum and
                            // maximum.
                            if (goodsPayment < BillAppMessage.MinElectricBillGoodsPayment || goodsPayment > BillAppMessage.MaxElectricBillGoodsPayment)
                            {
                                AddImportError(errorList, tempBillCode, string.Format("{0}电子面单代收金额只能录入{1}-{2}元，请重新填写", billCode, BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment));
                                continue;
                            }
                            // Rounding uses decimal's default midpoint-to-even mode, so 12.345 is
                            // stored as 12.34.
                            model.GOODS_PAYMENT = Math.Round(goodsPayment, 2);
                        }
                        else
                        {
                            model.GOODS_PAYMENT = 0;
                        }
                        if (toPayment > 0)
                        {
                            // The to-pay amount on these bills is capped at 5000. A value of
                            // exactly 5000 is accepted.
                            if (toPayment > 5000)
                            {
                                AddImportError(errorList, chooseValue["运单号"].ToString().Trim(), string.Format("{0}电子面单到付金额只能录入0-5000元，请重新填写", billCode));
                                continue;
                            }
                            model.TOPAYMENT = Math.Round(toPayment, 2);
                        }
                        else
                        {
                            model.TOPAYMENT = 0;
                        }
                    }
                }
                else
                {
                    // Both amounts start at zero, so a bill matching neither pattern below is
                    // saved with no payments.
                    model.TOPAYMENT = 0;
                    model.GOODS_PAYMENT = 0;
                    if (IsRegexMatch(tempBillCode, goodsPayBillRule) || IsRegexMatch(tempBillCode, dangDangBillRule))
                    {
                        // Collection bills force order type 1, and the collection amount is
                        // required and must be greater than zero.
                        model.ORDER_TYPE = 1;
                        if (chooseValue["代收金额"] == DBNull.Value || string.IsNullOrEmpty(chooseValue["代收金额"].ToString()))
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}代收面单代收金额必填,且必须大于0，请重新输入", billCode));
                            continue;
                        }
                        decimal hh;
                        if (!decimal.TryParse(chooseValue["代收金额"].ToString(), out hh))
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号代收货款不能填写非法数字", billCode));
                            continue;
                        }
                        if (hh <= 0)
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号代收货款输入有误，必须大于0", billCode));
                            continue;
                        }
                        decimal goodsPaymentMax = 0;
                        // The maximum allowed collection amount comes back through the ref
                        // argument for this sender-to-receiver route. If the call returns false,
                        // the route is treated as invalid.
                        if (!DRARELOR.WayBill.Utilities.CommonValidate.CheckProvinceToProvinceGoodsPayMent((string)GetSendProvince(model), (string)GetReceiveProvince(model), (string)GetReceiveCity(model), (string)GetReceiveCounty(model), ref goodsPaymentMax))
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号收件省市区填写有误，代收货款无法录入", billCode));
                            continue;
                        }
                        // The limit is compared with the amount before any Hong Kong conversion.
                        // For example, 3000 against a maximum of 2000 is rejected.
                        if (hh > goodsPaymentMax)
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}{2}运单号代收货款输入有误，必须大于0，小于等于{1}", billCode, goodsPaymentMax, sourceName));
                            continue;
                        }
                        model.GOODS_PAYMENT = Math.Round(hh, 2);
                    }
                    else
                    {
                        model.GOODS_PAYMENT = 0;
                    }
                    if (IsRegexMatch(tempBillCode, toBillRule))
                    {
                        // To-pay bills follow the same steps as collection bills, but the upper
                        // limit comes from the receiver's area through IsOpenToPayment.
                        model.ORDER_TYPE = 1;
                        if (chooseValue["到付金额"] == DBNull.Value || string.IsNullOrEmpty(chooseValue["到付金额"].ToString()))
                        {
                            AddImportError(errorList, chooseValue["运单号"].ToString().Trim(), string.Format("{0}到付面单到付金额必填,且必须大于0，请重新输入", billCode));
                            continue;
                        }
                        decimal tempECC;
                        if (!decimal.TryParse(chooseValue["到付金额"].ToString(), out tempECC))
                        {
                            AddImportError(errorList, chooseValue["运单号"].ToString().Trim(), string.Format("{0}运单号到付款不能填写非法数字", billCode));
                            continue;
                        }
                        if (tempECC <= 0)
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号到付款输入有误，必须大于0", billCode));
                            continue;
                        }
                        decimal lengthLimit = 0;
                        if (!BillHelper.IsOpenToPayment((string)GetReceiveProvince(model), (string)GetReceiveCity(model), (string)GetReceiveCounty(model), ref lengthLimit))
                        {
                            AddImportError(errorList, tempBillCode, string.Format("{0}运单号收件省市区填写有误，到付款无法录入", billCode));
                            continue;
                        }
                        if (tempECC > lengthLimit)
                        {
                            AddImportError(errorList, chooseValue["运单号"].ToString().Trim(), string.Format("{0}{2}运单号到付款输入有误，必须大于0，小于等于{1}", billCode, lengthLimit, sourceName));
                            continue;
                        }
                        model.TOPAYMENT = Math.Round(tempECC, 2);
                    }
                    decimal pid = 0;
                    // A store bill code also forces order type 1. The value written to pid is not
                    // read afterwards.
                    if (CommonValidate.IsStoreBillCode(tempBillCode, ref pid))
                    {
                        model.ORDER_TYPE = 1;
                    }
                }

                //香港件代收货款按汇率换算
                if (AreStringsEqual(GetReceiveProvince(model), "香港特别行政区") && !string.IsNullOrEmpty(setCurrency) && model.GOODS_PAYMENT > 0)
                {
                    model.GOODS_PAYMENT = Math.Round(model.GOODS_PAYMENT.Value * ParseDecimal(setCurrency), 2);
                }

                // Any positive collection amount forces order type 1 and requires the receiver
                // area to allow collection.
                decimal goodsPaymentValue = string.IsNullOrEmpty(model.GOODS_PAYMENT.ToString()) ? 0 : ToDecimalValue(model.GOODS_PAYMENT);
                if (goodsPaymentValue > 0)
                {
                    model.ORDER_TYPE = 1;
                    // The area table is filtered by a "province-city-county" key. If the result
                    // contains "1", the row is rejected.
                    string paymentArea = (string)FilterPaymentAreaTable(DRARELOR.WayBill.Utilities.CommonValidate.GetArea(true), ConcatStrings(new string[] { (string)GetReceiveProvince(model), "-", (string)GetReceiveCity(model), "-", (string)GetReceiveCounty(model) }));
                    if (paymentArea != null && ContainsText(paymentArea, "1"))
                    {
                        AddImportError(errorList, tempBillCode, string.Format("{0}运单号收件区域不允许录入代收货款", billCode));
                        continue;
                    }
                }
                // The stored price is always zero here, so the flag derived from it further down
                // is also 0.
                model.STORE_PRICE = 0;

                // System fields come from the current time and the logged-in user's company and
                // identity. Customer and collector are left empty.
                SetSendDate(model, GetCurrentTime());
                SetSendSite(model, GetCompanyName(GetUserInfo()));
                SetSendSiteId(model, ParseDecimal(GetCompanyId(GetUserInfo())));
                SetCustomer(model, "");
                model.TRAN_FEE = 0;
                SetTakeMan(model, "");
                model.INER_NUM = 1;
                // The buyer remark, when present, is placed directly before the import note and
                // its timestamp, with no separator.
                string znRemark = "来自快递管家导入，" + GetCurrentTime().ToString(BaseSystemInfo.DateTimeFormat);
                SetRemark(model, chooseValue["买家备注"] == DBNull.Value ? znRemark : chooseValue["买家备注"].ToString().Trim() + znRemark);
                SetCreateUserName(model, TrimString(GetUserName(GetUserInfo())));
                SetCreateSite(model, TrimString(GetCompanyCode(GetUserInfo())));
                SetCreateOn(model, GetCurrentTime());
                // Each area id is looked up by name alone, with no parent area.
                SetSendProviId(model, DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId(((string)GetSendProvince(model)).Trim(), null));
                SetSendCouId(model, DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId(((string)GetSendCounty(model)).Trim(), null));
                SetSendCityId(model, DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId(((string)GetSendCity(model)).Trim(), null));
                SetReceiveProviId(model, DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId(((string)GetReceiveProvince(model)).Trim(), null));
                SetReceiveCityId(model, DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId(((string)GetReceiveCity(model)).Trim(), null));
                SetReceiveCouId(model, DRARELOR.WayBill.Utilities.CommonValidate.GetAreaId(((string)GetReceiveCounty(model)).Trim(), null));
                SetCreateUserNameId(model, ParseDecimal(GetUserId(GetUserInfo())));
                SetCreateSiteId(model, ParseDecimal(GetCompanyId(GetUserInfo())));
                model.BL_STORE_PRICE = model.STORE_PRICE > 0 ? 1 : 0;
                // The flag is 1 only when the model's return bill code is non-empty.
                model.BL_RETURN_BILL = ((string)GetReturnBillCode(model)).Length > 0 ? 1 : 0;
                // The payment type is derived from the customer, which is empty here, and from the
                // two amounts settled above.
                SetPaymentType(model, DRARELOR.WayBill.Utilities.CommonValidate.BackPayMentType((string)GetCustomer(model), model.TOPAYMENT, model.GOODS_PAYMENT));

                // A message record is attached under the same bill number. All three of its flags
                // are 0, so BL_MESSAGE evaluates to 0.
                DRARELOR_BILL_MESSAGEEntity zoneModel = new DRARELOR_BILL_MESSAGEEntity();
                SetMessageBillCode(zoneModel, TrimString(GetBillCode(model)));
                SetMessageCreateUserName(zoneModel, TrimString(GetUserName(GetUserInfo())));
                SetMessageCreateSite(zoneModel, TrimString(GetCompanyName(GetUserInfo())));
                SetMessageCreateOn(zoneModel, GetCurrentTime());
                zoneModel.SEND_SIGN_TYPE = 0;
                zoneModel.DISP_RECEIVE_TYPE = 0;
                zoneModel.DISP_DISPA_TYPE = 0;
                model.BL_MESSAGE = (zoneModel.DISP_RECEIVE_TYPE == 1 || zoneModel.DISP_DISPA_TYPE == 1 || zoneModel.SEND_SIGN_TYPE == 1) ? 1 : 0;
                SetDrarelorBillMessage(model, zoneModel);
                localList.Add(model);
            }
            // This shows the final totals. i already holds the row count, so it is not incremented
            // again.
            splashManager.SetWaitFormCaption(string.Format("当前:{0}/{1}--错误:{2}", i, chooseDt.Rows.Count, errorList.Count));
            // When no row passes, the method returns false without touching the database or the
            // caller's list, but the collected errors stay in errorList.
            if (localList.Count <= 0)
            {
                return false;
            }
            splashManager.SetWaitFormCaption(string.Format("正在提交本地{0}条运单记录.....", localList.Count));
            // All accepted rows are saved in one call. If that call fails, the method returns
            // false and the grid and the caller's list are left unchanged.
            if(!DRARELOR.WayBill.Utilities.CommonValidate.AddMultiLocalBill(localList))
            {
                return false;
            }
            // The grid is reloaded from the local store using only the bill numbers just inserted,
            // then scrolled to the last row.
            string[] billCodes = localList.Select(p => p.BILL_CODE).ToArray();
            SetGridDataSource(dataGrid, GetLocalBillByCode(billCodes));
            MoveToLastRow(bandedGridView);
            // The caller's list is replaced only after a successful save.
            list = localList;
            return true;
        }

        /// <summary>
        /// Builds one error entry from the key and the message, then appends it. The list keeps
        /// errors in the order the rows were processed.
        /// </summary>
        private void AddImportError(List<ApplicationErrorInfo> errorList, object billCode, object errorText)
        {
            ApplicationErrorInfo errorInfo = new ApplicationErrorInfo();
            SetErrorBillCode(errorInfo, billCode);
            SetErrorInfoText(errorInfo, errorText);
            errorList.Add(errorInfo);
        }
    }
}
