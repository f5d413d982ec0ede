/*
 * Turns the selected spreadsheet rows into waybill entities, checks each one and saves the
 * accepted bills to the local database in one batch. ImportToLocal reads each row by fixed column
 * positions. It checks the bill code, then sender and receiver details, then payment amounts, Hong
 * Kong conversion, weight and the restricted-area rule. Any failure adds one entry to errorList
 * and skips to the next row. Rows that pass are filled with user and site data, collected in a
 * list and saved together after the loop. The grid then shows the saved bills, and the list goes
 * back through the ref parameter. AddImportError is the single helper that every rejection goes
 * through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DotNet.Utilities;
using DotNet.Business;
using DotNet.Model;
using System.Text.RegularExpressions;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 上传到本地
        /// </summary>
        public bool ImportToLocal(DataTable chooseDt, ref List<DRARELOR_BILLEntityExtend> list, ref List<ApplicationErrorInfo> errorList)
        {
            // Holds the bills that passed every check so far. Nothing is written to the database
            // until the loop ends, and the duplicate-in-file check below searches only this list.
            List<DRARELOR_BILLEntityExtend> addDrarelorBillList = new List<DRARELOR_BILLEntityExtend>();

            // The bill-code, phone and payment rule patterns are read once, before the loop, so
            // every row is tested against the same rules.
            string mobileRule = GetMobileRuleValue();
            string phoneRule = GetPhoneRuleValue();
            string toBillRule = GetToBillRuleValue();
            string goodsPayRule = GetGoodsPayRuleValue();
            string billRule = GetBillRuleValue();
            string dangDangRule = GetDangDangRuleValue();
            string elecRule = GetElecRuleValue();
            // Reads the Hong Kong currency rate from the item-details table. If no enabled entry
            // matches, the rate is empty and the conversion step later leaves the amounts as they
            // are.
            DotNet.Business.BaseItemDetailsManager itemDetailsManager = new DotNet.Business.BaseItemDetailsManager(new SqLiteHelper(GetUserCenterConnection()), GetCurrentUserInfo(), "ItemsDrarelorCurrencyTransfer");
            string currencyRate = itemDetailsManager.GetProperty(new List<KeyValuePair<string, object>>() { new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemCode, "港币(HKD)"), new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemName, "人民币"), new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldEnabled, 1) }, BaseItemDetailsEntity.FieldItemValue, null);

            // Counts rows seen, not rows accepted, so the progress text shows position in the
            // table next to the running error count.
            int i = 0;
            foreach (DataRow row in chooseDt.Rows)
            {
                i++;
                SetWaitFormDetail(this.splashManager, String.Format("当前:{0}/{1}--错误:{2}", i, chooseDt.Rows.Count, errorList.Count));

                //运单号
                if (row[7] == DBNull.Value || string.IsNullOrEmpty(row[7].ToString()))
                {
                    // A row with no bill code has no code to key its error on, so a fixed text is
                    // used in its place.
                    AddImportError(errorList, "空运单号", "请填写运单编号，Excel运单数据无效");
                    continue;
                }
                // Tabs are removed before trimming, so a code pasted with tab characters inside it
                // still compares equal to the stored code in the checks below.
                string tempBillCode = row[7].ToString().Replace("\t", "").Trim();
                // When skipErrorsCheck is checked, this marker text is put into the
                // field-validation messages only. It changes no check.
                string taoBaoText = this.skipErrorsCheck.Checked ? "淘宝" : "";

                // Codes matching the electronic pattern must also pass IsElecBillCode. All other
                // codes must match the general bill rule. Either failure rejects the row before
                // anything else is read.
                if (Regex.IsMatch(tempBillCode, elecRule))
                {
                    if (!IsElecBillCode(tempBillCode))
                    {
                        AddImportError(errorList, tempBillCode, String.Format("{0},警告：非法电子面单单号，请举报至021-55550100，有奖励，不举报会被处罚哦！", tempBillCode));
                        continue;
                    }
                }
                else if (!Regex.IsMatch(tempBillCode, billRule))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0},警告：非法单号，请举报至021-55550100，有奖励，不举报会被处罚哦！", tempBillCode));
                    continue;
                }

                // One database query per row. A code already stored locally is rejected, so
                // running the same import twice adds nothing new.
                if (GetLocalBillsByCodes(new string[] { tempBillCode }).Rows.Count > 0)
                {
                    AddImportError(errorList, tempBillCode, String.Format("本地已经存在{0}运单号记录，请勿重复录单", tempBillCode));
                    continue;
                }

                // Only rows already accepted in this run count here. If an earlier row with the
                // same code was rejected, a later copy can still be imported.
                if (addDrarelorBillList.Any(bill => GetBillCode(bill) == tempBillCode))
                {
                    AddImportError(errorList, tempBillCode, String.Format("Excel中存在多个{0}运单号记录，请勿重复录单", tempBillCode));
                    continue;
                }

                DRARELOR_BILLEntityExtend drarelorBill = new DRARELOR_BILLEntityExtend();
                SetBillCode(drarelorBill, tempBillCode);

                //收件详细地址
                if (row[5] == DBNull.Value)
                {
                    // Only a database null is caught here. A blank cell passes and is rejected
                    // later by the empty-detail-address check.
                    AddImportError(errorList, tempBillCode, String.Format("{0}运单号，收件人详细地址未填写", tempBillCode));
                    continue;
                }
                string receiveDetailAddress = FilterInvalidChars(row[5].ToString().Trim());
                // The detail address is cut to 50 characters, so a 60-character entry keeps its
                // first 50. This is why the later check only needs a lower bound.
                SetLoadDestination(drarelorBill, receiveDetailAddress.Length > 50 ? receiveDetailAddress.Substring(0, 50) : receiveDetailAddress);

                //寄件人
                SetSendMan(drarelorBill, row[14] == DBNull.Value ? "" : row[14].ToString().Trim());
                // Sender fields are filled first and checked later. A null cell becomes an empty
                // string, which the checks then reject.
                SetSendPhone(drarelorBill, row[15] == DBNull.Value ? "" : row[15].ToString().Trim());
                // Province text is turned into its full area name, and the checks that follow
                // compare against that full name.
                SetSendProvince(drarelorBill, row[17] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[17].ToString().Trim(), null));
                if (!string.IsNullOrEmpty(branchRegion))
                {
                    // When the branch region is set, its first dash-separated part must equal the
                    // sender province. This runs before the sender checks, so a row with no
                    // province fails here first.
                    string[] regions = branchRegion.Split('-');
                    if (GetSendProvince(drarelorBill) != regions[0])
                    {
                        AddImportError(errorList, tempBillCode, String.Format("{0}此运单号码寄件省份不等于当前网点所在省份（{1}），无法导入", tempBillCode, regions[0]));
                        continue;
                    }
                }
                // The city name is looked up under the id of the province just resolved, so the
                // province must be set before the city.
                SetSendCity(drarelorBill, row[18] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[18].ToString(), CommonValidate.GetAreaId(GetSendProvince(drarelorBill), null).ToString()));
                // When the county cell holds the same text as the city cell, the county takes the
                // resolved city name instead of a second lookup.
                SetSendCounty(drarelorBill, row[19] == DBNull.Value ? "" : (row[18].ToString() == row[19].ToString().Trim() ? GetSendCity(drarelorBill).Trim() : CommonValidate.GetAreaFullName(row[19].ToString().Trim(), CommonValidate.GetAreaId(GetSendCity(drarelorBill), null).ToString().Trim())));
                if (row[20] == DBNull.Value)
                {
                    SetLoadDeparture(drarelorBill, "");
                }
                else
                {
                    // Invalid characters are filtered before truncating, so the 50-character limit
                    // applies to the cleaned text.
                    string sendDetailAddress = FilterInvalidChars(row[20].ToString().Trim());
                    SetLoadDeparture(drarelorBill, sendDetailAddress.Length > 50 ? sendDetailAddress.Substring(0, 50) : sendDetailAddress);
                }
                // The full sender address joins province, city, county and detail with no
                // separator.
                SetSendAddress(drarelorBill, GetSendProvince(drarelorBill).Trim() + GetSendCity(drarelorBill).Trim() + GetSendCounty(drarelorBill).Trim() + GetLoadDeparture(drarelorBill).Trim());

                //收件人
                SetReceiveMan(drarelorBill, row[0] == DBNull.Value ? "" : row[0].ToString().Trim());
                // Receiver fields follow the same pattern as the sender's: null cells become empty
                // strings, and the city and county are resolved under their parent area's id.
                SetReceivePhone(drarelorBill, row[1] == DBNull.Value ? "" : row[1].ToString().Trim());
                SetReceiveProvince(drarelorBill, row[2] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[2].ToString().Trim(), null));
                SetReceiveCity(drarelorBill, row[3] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(row[3].ToString().Trim(), CommonValidate.GetAreaId(GetReceiveProvince(drarelorBill).Trim(), null).ToString().Trim()));
                SetReceiveCounty(drarelorBill, row[4] == DBNull.Value ? "" : (row[3].ToString().Trim() == row[4].ToString().Trim() ? GetReceiveCity(drarelorBill).Trim() : CommonValidate.GetAreaFullName(row[4].ToString().Trim(), CommonValidate.GetAreaId(GetReceiveCity(drarelorBill), null).ToString().Trim())));
                // The receive address reuses the detail address already truncated to 50
                // characters.
                SetReceiveAddress(drarelorBill, GetReceiveProvince(drarelorBill).Trim() + GetReceiveCity(drarelorBill).Trim() + GetReceiveCounty(drarelorBill).Trim() + GetLoadDestination(drarelorBill).Trim());

                //物品名称
                SetGoodsName(drarelorBill, row[27] == DBNull.Value ? "物品" : (row[27].ToString().Trim().Length > 15 ? row[27].ToString().Trim().Substring(0, 15) : row[27].ToString().Trim()));

                //寄件信息校验
                if (string.IsNullOrEmpty(GetSendMan(drarelorBill)))
                {
                    // The checks run in a fixed order and only the first failure is recorded, so a
                    // row with several problems reports just one.
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，发件人名称未填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (GetSendMan(drarelorBill).Contains("*"))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，发件人名称不允许有*号字符", tempBillCode, taoBaoText));
                    continue;
                }
                if (GetSendPhone(drarelorBill).Length == 0)
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，无寄件电话，提取失败", tempBillCode, taoBaoText));
                    continue;
                }
                // A phone number is accepted if it matches either the mobile rule or the landline
                // rule.
                if (!Regex.IsMatch(GetSendPhone(drarelorBill), mobileRule) && !Regex.IsMatch(GetSendPhone(drarelorBill), phoneRule))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件电话格式不正确", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetSendProvince(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件省份格式不正确，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetSendCity(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件城市格式不正确，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetSendCounty(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件区县格式不正确，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetLoadDeparture(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件详细地址为空，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                string sendDetail = GetLoadDeparture(drarelorBill).Trim();
                // The maximum of 50 named in the message is already enforced by truncation. Only
                // the minimum of 3 characters is tested here.
                if (sendDetail.Length < 3)
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件详细地址最少3个字，最多不能超过50个字", tempBillCode, taoBaoText));
                    continue;
                }
                // Three numeric tests are combined, so an address like "123" or "12.5" is
                // rejected.
                if (IsNumericValue(sendDetail) || IsIntValue(sendDetail) || IsDoubleValue(sendDetail))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件详细地址不能全部为数字", tempBillCode, taoBaoText));
                    continue;
                }
                // Matches only text made entirely of ASCII letters. Mixed text such as "Road 5"
                // passes.
                Regex letterRegex = new Regex("^[A-Za-z]+$");
                if (letterRegex.IsMatch(sendDetail))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，寄件详细地址不能全部为字母", tempBillCode, taoBaoText));
                    continue;
                }

                //收件信息校验
                if (string.IsNullOrEmpty(GetReceiveMan(drarelorBill).Trim()))
                {
                    // The receiver name is trimmed before the empty test, unlike the sender name,
                    // so a name made only of spaces is rejected here.
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件人名称未填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (GetReceiveMan(drarelorBill).Contains("*"))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件人名称不允许有*号字符", tempBillCode, taoBaoText));
                    continue;
                }
                if (GetReceivePhone(drarelorBill).Length == 0)
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，无收件电话", tempBillCode, taoBaoText));
                    continue;
                }
                if (!Regex.IsMatch(GetReceivePhone(drarelorBill), mobileRule) && !Regex.IsMatch(GetReceivePhone(drarelorBill), phoneRule))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件电话格式不正确", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetReceiveProvince(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件省份格式不正确，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetReceiveCity(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件城市格式不正确，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetReceiveCounty(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件区县格式不正确，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                if (string.IsNullOrEmpty(GetLoadDestination(drarelorBill)))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件详细地址为空，请填写", tempBillCode, taoBaoText));
                    continue;
                }
                string receiveDetail = GetLoadDestination(drarelorBill).Trim();
                if (receiveDetail.Length < 3)
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件详细地址最少3个字，最多不能超过50个字，不可以全英文、全数字", tempBillCode, taoBaoText));
                    continue;
                }
                if (IsNumericValue(receiveDetail) || IsIntValue(receiveDetail) || IsDoubleValue(receiveDetail))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件详细地址不能全部为数字", tempBillCode, taoBaoText));
                    continue;
                }
                if (letterRegex.IsMatch(receiveDetail))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，收件详细地址不能全部为字母", tempBillCode, taoBaoText));
                    continue;
                }

                // A null goods cell got a default name earlier, so only a blank cell reaches this
                // error.
                if (string.IsNullOrEmpty(GetGoodsName(drarelorBill).Trim()))
                {
                    AddImportError(errorList, tempBillCode, String.Format("{0}{1}运单号，物品类型为空，请填写", tempBillCode, taoBaoText));
                    continue;
                }

                //到付款、代收货款
                if (Regex.IsMatch(tempBillCode, elecRule) || Regex.IsMatch(tempBillCode, dangDangRule))
                {
                    // Codes matching the electronic or dangDang rule may carry either amount, but
                    // not both. Column 9 is to-payment and column 10 is goods payment.
                    bool hasToPayment = row[9] != DBNull.Value && !string.IsNullOrEmpty(row[9].ToString());
                    bool hasGoodsPayment = row[10] != DBNull.Value && !string.IsNullOrEmpty(row[10].ToString());
                    if (!hasToPayment && !hasGoodsPayment)
                    {
                        drarelorBill.TOPAYMENT = 0;
                        drarelorBill.GOODS_PAYMENT = 0;
                    }
                    else
                    {
                        decimal toPayment = 0;
                        decimal goodsPayment = 0;
                        if (hasToPayment)
                        {
                            // Unparsable text rejects the row with an error.
                            if (!decimal.TryParse(row[9].ToString(), out toPayment))
                            {
                                AddImportError(errorList, tempBillCode, String.Format("{0}运单号到付款不能填写非法数字", tempBillCode));
                                continue;
                            }
                        }
                        if (hasGoodsPayment)
                        {
                            if (!decimal.TryParse(row[10].ToString(), out goodsPayment))
                            {
                                AddImportError(errorList, tempBillCode, String.Format("{0}运单号代收货款不能填写非法数字", tempBillCode));
                                continue;
                            }
                        }

                        // A single negative amount is not rejected. It is treated like zero by the
                        // branches below and stored as 0.
                        if (goodsPayment < 0 && toPayment < 0)
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号到付和代收不允许同时为负数，请正确填写", tempBillCode));
                            continue;
                        }
                        // Both amounts positive is rejected. For example, 10 and 20 together fail,
                        // while 10 and 0 pass.
                        if (goodsPayment > 0 && toPayment > 0)
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号到付和代收不允许同时录入，只能录入一个，请正确填写", tempBillCode));
                            continue;
                        }

                        if (toPayment > 0)
                        {
                            // The to-payment limit for these codes is fixed at 5000. The
                            // goods-payment limits come from BillAppMessage.
                            if (toPayment > 5000)
                            {
                                AddImportError(errorList, tempBillCode, String.Format("{0}电子面单到付金额只能录入0-5000元，请重新填写", tempBillCode));
                                continue;
                            }
                            // Math.Round on a decimal rounds halves to even, so 12.346 becomes
                            // 12.35 and 12.345 becomes 12.34.
                            drarelorBill.TOPAYMENT = Math.Round(toPayment, 2);
                        }
                        else
                        {
                            drarelorBill.TOPAYMENT = 0;
                        }

                        if (goodsPayment > 0)
                        {
                            if (goodsPayment < BillAppMessage.MinElectricBillGoodsPayment || goodsPayment > BillAppMessage.MaxElectricBillGoodsPayment)
                            {
                                AddImportError(errorList, tempBillCode, String.Format("{0}电子面单代收金额只能录入{1}-{2}元，请重新填写", tempBillCode, BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment));
                                continue;
                            }
                            drarelorBill.GOODS_PAYMENT = Math.Round(goodsPayment, 2);
                        }
                        else
                        {
                            drarelorBill.GOODS_PAYMENT = 0;
                        }
                    }
                }
                else
                {
                    // For other codes, both amounts start at 0. An amount is set only when the
                    // code matches the goods-payment or to-payment pattern, and then it is
                    // required.
                    drarelorBill.TOPAYMENT = 0;
                    drarelorBill.GOODS_PAYMENT = 0;

                    // Codes of this type must carry a goods payment greater than 0 that is also
                    // within the limit for the sender-to-receiver province route.
                    if (Regex.IsMatch(tempBillCode, goodsPayRule))
                    {
                        if (row[10] == DBNull.Value || string.IsNullOrEmpty(row[10].ToString()))
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}代收面单代收金额必填,且必须大于0，请重新输入", tempBillCode));
                            continue;
                        }
                        decimal goodsPayment;
                        if (!decimal.TryParse(row[10].ToString(), out goodsPayment))
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号代收货款不能填写非法数字", tempBillCode));
                            continue;
                        }
                        if (goodsPayment <= 0)
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号代收货款输入有误，必须大于0", tempBillCode));
                            continue;
                        }
                        decimal maxGoodsPayment = 0;
                        // The check returns false when the route cannot take a goods payment at
                        // all. Otherwise it sets maxGoodsPayment to the upper limit used below.
                        if (!CommonValidate.CheckProvinceToProvinceGoodsPayMent(GetSendProvince(drarelorBill), GetReceiveProvince(drarelorBill), GetReceiveCity(drarelorBill), GetReceiveCounty(drarelorBill), ref maxGoodsPayment))
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号收件省市区填写有误，代收货款无法录入", tempBillCode));
                            continue;
                        }
                        if (goodsPayment > maxGoodsPayment)
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}{2}运单号代收货款输入有误，必须大于0，小于等于{1}", tempBillCode, maxGoodsPayment, taoBaoText));
                            continue;
                        }
                        drarelorBill.GOODS_PAYMENT = Math.Round(goodsPayment, 2);
                    }

                    // This is checked separately from the goods-payment rule, so a code matching
                    // both patterns must supply both amounts.
                    if (Regex.IsMatch(tempBillCode, toBillRule))
                    {
                        if (row[9] == DBNull.Value || string.IsNullOrEmpty(row[9].ToString()))
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}到付面单到付金额必填,且必须大于0，请重新输入", tempBillCode));
                            continue;
                        }
                        decimal toPayment;
                        if (!decimal.TryParse(row[9].ToString(), out toPayment))
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号到付款不能填写非法数字", tempBillCode));
                            continue;
                        }
                        if (toPayment <= 0)
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号到付款输入有误，必须大于0", tempBillCode));
                            continue;
                        }
                        decimal maxToPayment = 0;
                        // The receiver area decides whether to-payment is allowed and sets
                        // maxToPayment, which works the same way as the goods-payment limit above.
                        if (!BillHelper.IsOpenToPayment(GetReceiveProvince(drarelorBill), GetReceiveCity(drarelorBill), GetReceiveCounty(drarelorBill), ref maxToPayment))
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}运单号收件省市区填写有误，到付款无法录入", tempBillCode));
                            continue;
                        }
                        if (toPayment > maxToPayment)
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}{2}运单号到付款输入有误，必须大于0，小于等于{1}", tempBillCode, maxToPayment, taoBaoText));
                            continue;
                        }
                        drarelorBill.TOPAYMENT = Math.Round(toPayment, 2);
                    }
                }

                //香港件金额换算
                if (GetReceiveProvince(drarelorBill) == "香港特别行政区" && !string.IsNullOrEmpty(currencyRate))
                {
                    // Conversion happens after the limit checks, so the limits apply to the
                    // entered amount. With a rate of 0.9, 100 entered becomes 90.00.
                    if (drarelorBill.TOPAYMENT > 0)
                    {
                        drarelorBill.TOPAYMENT = Math.Round(drarelorBill.TOPAYMENT.Value * ParseDecimal(currencyRate), 2);
                    }
                    if (drarelorBill.GOODS_PAYMENT > 0)
                    {
                        drarelorBill.GOODS_PAYMENT = Math.Round(drarelorBill.GOODS_PAYMENT.Value * ParseDecimal(currencyRate), 2);
                    }
                }

                //物品重量
                drarelorBill.FEE_WEIGHT = 0;
                // A weight that is missing or fails to parse leaves FEE_WEIGHT at 0 without an
                // error.
                if (row[31] != DBNull.Value)
                {
                    decimal weight;
                    if (Decimal.TryParse(row[31].ToString(), out weight))
                    {
                        if (weight < 0M)
                        {
                            AddImportError(errorList, tempBillCode, String.Format("{0}单号物品重量不可以小于0，请正确填写表格数据。", tempBillCode));
                            continue;
                        }

                        // Weights above 100 are capped at 100, and others are rounded to two
                        // places, so 3.456 becomes 3.46.
                        drarelorBill.FEE_WEIGHT = weight > 100 ? 100 : Math.Round(Convert.ToDecimal(row[31]), 2);
                    }
                }

                // The area rule is checked only for bills with a goods payment, using the amount
                // after any Hong Kong conversion.
                if (drarelorBill.GOODS_PAYMENT.GetValueOrDefault() > 0)
                {
                    // The area key is "province-city-county". A flag containing "1" marks a
                    // receiver area where goods payment is refused.
                    string paymentAreaFlag = FilterPaymentAreaRows(CommonValidate.GetArea(true), GetReceiveProvince(drarelorBill) + "-" + GetReceiveCity(drarelorBill) + "-" + GetReceiveCounty(drarelorBill));
                    if (paymentAreaFlag != null && paymentAreaFlag.Contains("1"))
                    {
                        AddImportError(errorList, tempBillCode, String.Format("{0}运单号收件区域不允许录入代收货款", tempBillCode));
                        continue;
                    }
                }

                // Site, creator and id fields come from the current user. The send date and the
                // creation time both use the moment each row is processed.
                BaseUserInfo currentUser = GetCurrentUserInfo();
                drarelorBill.STORE_PRICE = 0;
                SetSendDate(drarelorBill, DateTime.Now);
                SetSendSite(drarelorBill, GetCompanyName(currentUser));
                SetSendSiteId(drarelorBill, ParseDecimal(GetCompanyId(currentUser)));
                SetCustomer(drarelorBill, "");
                drarelorBill.TRAN_FEE = 0;
                SetTakeMan(drarelorBill, "");
                //进件网点
                drarelorBill.INER_NUM = 1;
                //备注
                string strReceiveDate = "来自ZTO打印助手运单导入，" + DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat);
                // Any remark from the sheet is kept, and the import text and timestamp are added
                // straight after it with no separator.
                SetRemark(drarelorBill, row[35] == DBNull.Value ? strReceiveDate : row[35].ToString().Trim() + strReceiveDate);
                SetCreateUserName(drarelorBill, GetUserName(currentUser).Trim());
                SetCreateSite(drarelorBill, GetCompanyCode(currentUser).Trim());
                SetCreateOn(drarelorBill, DateTime.Now);
                // Area ids are looked up by name alone, with no parent id, unlike the city and
                // county name lookups above.
                SetSendProviId(drarelorBill, CommonValidate.GetAreaId(GetSendProvince(drarelorBill).Trim(), null));
                SetSendCouId(drarelorBill, CommonValidate.GetAreaId(GetSendCounty(drarelorBill).Trim(), null));
                SetSendCityId(drarelorBill, CommonValidate.GetAreaId(GetSendCity(drarelorBill).Trim(), null));
                SetReceiveProviId(drarelorBill, CommonValidate.GetAreaId(GetReceiveProvince(drarelorBill).Trim(), null));
                SetReceiveCityId(drarelorBill, CommonValidate.GetAreaId(GetReceiveCity(drarelorBill).Trim(), null));
                SetReceiveCouId(drarelorBill, CommonValidate.GetAreaId(GetReceiveCounty(drarelorBill).Trim(), null));
                SetCreateUserNameId(drarelorBill, ParseDecimal(GetUserId(currentUser)));
                SetCreateSiteId(drarelorBill, ParseDecimal(GetCompanyId(currentUser)));
                // STORE_PRICE was just set to 0, so this flag is always 0 for imported bills.
                drarelorBill.BL_STORE_PRICE = drarelorBill.STORE_PRICE > 0 ? 1 : 0;
                // The return-bill flag is 1 only when the entity already holds a return bill code.
                // The shown code never sets one.
                drarelorBill.BL_RETURN_BILL = GetReturnBillCode(drarelorBill).Length > 0 ? 1 : 0;
                // The payment type is worked out from the customer and the two final amounts, so
                // it must come after conversion and rounding.
                SetPaymentType(drarelorBill, CommonValidate.BackPayMentType(GetCustomer(drarelorBill), drarelorBill.TOPAYMENT, drarelorBill.GOODS_PAYMENT));
                drarelorBill.ORDER_TYPE = 1;

                DRARELOR_BILL_MESSAGEEntity billMessageEntity = new DRARELOR_BILL_MESSAGEEntity();
                SetMessageBillCode(billMessageEntity, GetBillCode(drarelorBill).Trim());
                SetMessageCreateUserName(billMessageEntity, GetUserName(currentUser).Trim());
                SetMessageCreateSite(billMessageEntity, GetCompanyName(currentUser).Trim());
                SetMessageCreateOn(billMessageEntity, DateTime.Now);
                billMessageEntity.SEND_SIGN_TYPE = 0;
                billMessageEntity.DISP_RECEIVE_TYPE = 0;
                billMessageEntity.DISP_DISPA_TYPE = 0;
                // All three message flags were set to 0 just above, so BL_MESSAGE comes out 0
                // here.
                drarelorBill.BL_MESSAGE = (billMessageEntity.DISP_RECEIVE_TYPE == 1 || billMessageEntity.DISP_DISPA_TYPE == 1 || billMessageEntity.SEND_SIGN_TYPE == 1) ? 1 : 0;
                SetDrarelorBillMessage(drarelorBill, billMessageEntity);

                // Only reached after every check passed, so the list holds only complete,
                // validated bills.
                addDrarelorBillList.Add(drarelorBill);
            }
            // Updates the progress once more so the final count and error total show after the
            // last row.
            SetWaitFormDetail(this.splashManager, String.Format("当前:{0}/{1}--错误:{2}", i, chooseDt.Rows.Count, errorList.Count));

            // When no row is accepted, the method returns false without saving. errorList still
            // holds every rejection, and list is left unchanged.
            if (addDrarelorBillList.Count <= 0)
            {
                return false;
            }

            SetWaitFormDetail(this.splashManager, String.Format("正在提交本地{0}条运单记录.....", addDrarelorBillList.Count));
            // All accepted bills are saved in one call. If it fails, false is returned and list is
            // not assigned.
            if (!CommonValidate.AddMultiLocalBill(addDrarelorBillList))
            {
                return false;
            }

            string[] billCodes = addDrarelorBillList.Select(bill => GetBillCode(bill)).ToArray();
            // The grid is reloaded from the database by the saved codes, so it shows the stored
            // records rather than the in-memory entities.
            SetGridDataSource(this.billGrid, GetLocalBillsByCodes(billCodes));
            MoveToLastRow(this.billGridView);
            // list is assigned only on success, after the save and grid refresh.
            list = addDrarelorBillList;
            return true;
        }

        /// <summary>
        /// Builds one error entry keyed by bill code, or by the fixed text for a missing code, and
        /// adds it to the caller's list. Every rejected row goes through here.
        /// </summary>
        private void AddImportError(List<ApplicationErrorInfo> errorList, string billCode, string errorText)
        {
            ApplicationErrorInfo errorInfo = new ApplicationErrorInfo();
            SetErrorBillCode(errorInfo, billCode);
            SetErrorInfoText(errorInfo, errorText);
            errorList.Add(errorInfo);
        }
    }
}
