/*
 * Checks rows of an imported spreadsheet table one at a time, turns each row that passes into a
 * waybill entity, and saves all passing bills to the local database in one batch. Each row goes
 * through the same steps: bill-code pattern and duplicate checks, reading the sender and receiver
 * fields, validation, payment and weight rules, and fixed default fields. Every failure adds one
 * error record built by CreateImportError and skips the row, so a row yields at most one error. On
 * success the saved bills are reloaded into the grid and handed back through the list parameter.
 */
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmImportDataByDRARELORPrint : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 将Excel运单导入本地库
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool ImportToLocal(System.Data.DataTable chooseDt, ref List<DRARELOR_BILLEntityExtend> list, ref List<ApplicationErrorInfo> errorList)
        {
            // Holds only rows that passed every check; it is both the batch that gets saved and
            // the set used to detect repeated codes within the sheet.
            List<DRARELOR_BILLEntityExtend> listBill = new List<DRARELOR_BILLEntityExtend>();
            // All patterns are fetched once before the loop and reused for every row.
            string mobileReg = (string)GetMobileRegex();
            string telReg = (string)GetTelephoneRegex();
            string toPaymentBillReg = (string)GetToPaymentBillRegex();
            string goodsPaymentBillReg = (string)GetGoodsPaymentBillRegex();
            string normalBillReg = (string)GetNormalBillRegex();
            string electricBillReg1 = (string)GetSecondElectricBillRegex();
            // The electric pattern is read only after PrepareBillRegex runs, while the other
            // patterns are read before it; moving these lines changes which patterns are read
            // after that call.
            PrepareBillRegex();
            string electricBillReg = (string)GetElectricBillRegex();

            // Key that selects the enabled currency-transfer item whose code is the HKD entry and
            // whose name is the RMB entry; its value column is read as the conversion rate.
            List<KeyValuePair<string, object>> listKey = new List<KeyValuePair<string, object>>
            {
                new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemCode, "港币(HKD)"),
                new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemName, "人民币"),
                new KeyValuePair<string,object>(BaseItemDetailsEntity.FieldEnabled, 1)
            };
            // The rate is looked up once per import from the local SQLite store and is later used
            // only for receivers in Hong Kong; an empty result turns that conversion off.
            string rates = new BaseItemDetailsManager(new SqLiteHelper((string)GetLocalConnectionString()), BaseSystemInfo.UserInfo, "ItemsDrarelorCurrencyTransfer").GetProperty(listKey, BaseItemDetailsEntity.FieldItemValue, null);

            // Counts every row, passed or failed, so the progress text shows rows examined and not
            // bills accepted.
            int index = 0;
            foreach (DataRow dr in chooseDt.Rows)
            {
                // Pre-increment makes the counter 1-based, e.g. the first of 20 rows shows 1/20.
                // The error count includes any entries the caller already had in errorList,
                // because the list is appended to and never cleared.
                SetSplashDescription(SplashManager, string.Format("当前:{0}/{1}--错误:{2}", ++index, chooseDt.Rows.Count, errorList.Count));

                // Column 7 holds the bill code. A null or empty cell is reported under a fixed
                // placeholder label, since there is no code to report it under.
                if (dr[7] == DBNull.Value || string.IsNullOrEmpty(dr[7].ToString()))
                {
                    errorList.Add(CreateImportError("空运单号", "请填写运单编号，Excel运单数据无效"));
                    continue;
                }
                // Tabs are removed before trimming, so a code pasted with tab characters still
                // matches the patterns and the duplicate lookups.
                string tempBillCode = dr[7].ToString().Replace("\t", "").Trim();

                //判断单号规则
                if (Regex.IsMatch(tempBillCode, electricBillReg))
                {
                    // A code matching the electric pattern must also pass the extra electric-code
                    // check. Codes that are not electric must match the normal pattern, so every
                    // accepted code passes one of the two paths.
                    if (!IsValidElectricBillCode(tempBillCode))
                    {
                        errorList.Add(CreateImportError(tempBillCode, string.Format("{0},警告：非法电子面单单号，请举报至021-00000000，有奖励，不举报会被处罚哦！", tempBillCode)));
                        continue;
                    }
                }
                else if (!Regex.IsMatch(tempBillCode, normalBillReg))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0},警告：非法单号，请举报至021-00000000，有奖励，不举报会被处罚哦！", tempBillCode)));
                    continue;
                }

                // Rejects codes already stored locally, so a sheet can be imported again without
                // writing the same bill twice.
                if (((DataTable)GetLocalBillsByCodes(new string[] { tempBillCode })).Rows.Count > 0)
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("本地已经存在{0}运单号记录，请勿重复录单", tempBillCode)));
                    continue;
                }
                // Only rows that already passed are in listBill, so if the first copy of a code
                // was rejected, a later copy of the same code can still be accepted.
                if (listBill.Any(item => (string)GetBillCode(item) == tempBillCode))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("Excel中存在多个{0}运单号记录，请勿重复录单", tempBillCode)));
                    continue;
                }

                DRARELOR_BILLEntityExtend zbe = new DRARELOR_BILLEntityExtend();
                SetBillCode(zbe, tempBillCode);
                // The trimmed code read back from the entity is the one used in most later
                // messages.
                string billCode = ((string)GetBillCode(zbe)).Trim();

                //收件详细地址
                if (dr[5] == DBNull.Value)
                {
                    // Column 5 is the receiver's detailed address and is required; a null cell
                    // rejects the row here, before any other field is read.
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号，收件人详细地址未填写", billCode)));
                    continue;
                }
                if (dr[5] != DBNull.Value)
                {
                    // The normalized address is cut to its first 50 characters, so a 60-character
                    // address keeps only characters 1 to 50.
                    string receiveAddress = (string)NormalizeAddress(dr[5].ToString().Trim());
                    if (receiveAddress.Length > 50)
                    {
                        SetLoadDestination(zbe, receiveAddress.Substring(0, 50));
                    }
                    else
                    {
                        SetLoadDestination(zbe, receiveAddress);
                    }
                }
                else
                {
                    SetLoadDestination(zbe, "");
                }

                //寄件人
                SetSendMan(zbe, dr[14] == DBNull.Value ? "" : dr[14].ToString().Trim());
                //寄件电话
                SetSendPhone(zbe, dr[15] == DBNull.Value ? "" : dr[15].ToString().Trim());
                //寄件省
                SetSendProvince(zbe, dr[17] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(dr[17].ToString().Trim(), null));

                // When the current site has an area string such as "A-B-C", only its first part
                // "A" is used, and the sender's full province must equal it exactly. When the site
                // area is empty, any sender province is accepted.
                if (!string.IsNullOrEmpty(currentSiteArea))
                {
                    string[] siteAreas = currentSiteArea.Split(new char[] { '-' });
                    if ((string)GetSendProvince(zbe) != siteAreas[0])
                    {
                        errorList.Add(CreateImportError(tempBillCode, string.Format("{0}此运单号码寄件省份不等于当前网点所在省份（{1}），无法导入", tempBillCode, siteAreas[0])));
                        continue;
                    }
                }

                //寄件市
                SetSendCity(zbe, dr[18] != DBNull.Value ? CommonValidate.GetAreaFullName(dr[18].ToString(), CommonValidate.GetAreaId((string)GetSendProvince(zbe), null).ToString()) : "");
                //寄件区县
                if (dr[19] != DBNull.Value)
                {
                    // When the county cell repeats the city cell, the county is set to the
                    // resolved city name instead of being looked up under the city.
                    if (dr[18].ToString() != dr[19].ToString().Trim())
                    {
                        SetSendCounty(zbe, CommonValidate.GetAreaFullName(dr[19].ToString().Trim(), CommonValidate.GetAreaId((string)GetSendCity(zbe), null).ToString().Trim()));
                    }
                    else
                    {
                        SetSendCounty(zbe, ((string)GetSendCity(zbe)).Trim());
                    }
                }
                else
                {
                    SetSendCounty(zbe, "");
                }
                //寄件详细地址
                if (dr[20] != DBNull.Value)
                {
                    // The sender's detailed address gets the same normalization and 50-character
                    // cut as the receiver's.
                    string sendAddress = (string)NormalizeAddress(dr[20].ToString().Trim());
                    if (sendAddress.Length > 50)
                    {
                        SetSendAddressDetail(zbe, sendAddress.Substring(0, 50));
                    }
                    else
                    {
                        SetSendAddressDetail(zbe, sendAddress);
                    }
                }
                else
                {
                    SetSendAddressDetail(zbe, "");
                }
                // The full sender address is province, city, county and detail joined with no
                // separator.
                SetSendAddress(zbe, string.Concat(((string)GetSendProvince(zbe)).Trim(), ((string)GetSendCity(zbe)).Trim(), ((string)GetSendCounty(zbe)).Trim(), ((string)GetSendAddressDetail(zbe)).Trim()));

                //收件人
                SetReceiveMan(zbe, dr[0] == DBNull.Value ? "" : dr[0].ToString().Trim());
                //收件电话
                SetReceivePhone(zbe, dr[1] == DBNull.Value ? "" : dr[1].ToString().Trim());
                //收件省
                SetReceiveProvince(zbe, dr[2] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(dr[2].ToString().Trim(), null));
                //收件市
                SetReceiveCity(zbe, dr[3] != DBNull.Value ? CommonValidate.GetAreaFullName(dr[3].ToString().Trim(), CommonValidate.GetAreaId(((string)GetReceiveProvince(zbe)).Trim(), null).ToString().Trim()) : "");
                //收件区县
                if (dr[4] != DBNull.Value)
                {
                    if (dr[3].ToString().Trim() != dr[4].ToString().Trim())
                    {
                        SetReceiveCounty(zbe, CommonValidate.GetAreaFullName(dr[4].ToString().Trim(), CommonValidate.GetAreaId((string)GetReceiveCity(zbe), null).ToString().Trim()));
                    }
                    else
                    {
                        SetReceiveCounty(zbe, ((string)GetReceiveCity(zbe)).Trim());
                    }
                }
                else
                {
                    SetReceiveCounty(zbe, "");
                }
                // The full receiver address joins province, city, county and the detail already
                // stored as the load destination.
                SetReceiveAddress(zbe, string.Concat(((string)GetReceiveProvince(zbe)).Trim(), ((string)GetReceiveCity(zbe)).Trim(), ((string)GetReceiveCounty(zbe)).Trim(), ((string)GetLoadDestination(zbe)).Trim()));

                //物品类型
                SetGoodsName(zbe, dr[27] == DBNull.Value ? "物品" : dr[27].ToString().Trim().Length > 15 ? dr[27].ToString().Trim().Substring(0, 15) : dr[27].ToString().Trim());

                #region 寄件

                // Sender checks run in a fixed order and the first failure ends the row. When
                // selectAllCheck is checked, a fixed marker word is inserted after the bill code
                // in these messages.
                if (string.IsNullOrEmpty((string)GetSendMan(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，发件人名称未填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (((string)GetSendMan(zbe)).Contains("*"))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，发件人名称不允许有*号字符", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                // The phone was trimmed and a null cell became empty, so length zero covers both a
                // missing cell and a cell holding only spaces.
                if (((string)GetSendPhone(zbe)).Length == 0)
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，无寄件电话，提取失败", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                // A phone is accepted if it matches either the mobile pattern or the telephone
                // pattern.
                bool isSendMobile = Regex.IsMatch((string)GetSendPhone(zbe), mobileReg);
                bool isSendTel = Regex.IsMatch((string)GetSendPhone(zbe), telReg);
                if (!isSendMobile && !isSendTel)
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，寄件电话格式不正确", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetSendProvince(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，寄件省份格式不正确，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetSendCity(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，寄件城市格式不正确，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetSendCounty(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，寄件区县格式不正确，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetSendAddressDetail(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，寄件详细地址为空，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                // The detail was already cut to 50 characters, so only the lower limit can fail
                // here, e.g. a 2-character detail.
                if (((string)GetSendAddressDetail(zbe)).Trim().Length < 3)
                {
                    errorList.Add(CreateImportError(dr[0].ToString().Trim(), string.Format("{0}{1}运单号，寄件详细地址最少3个字，最多不能超过50个字", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                // Three helpers together reject details made only of digits or numbers, e.g.
                // "12345" is rejected while "12号楼" passes.
                if (IsNumericValue(((string)GetSendAddressDetail(zbe)).Trim()) || IsIntString(((string)GetSendAddressDetail(zbe)).Trim()) || IsDoubleValue(((string)GetSendAddressDetail(zbe)).Trim()))
                {
                    errorList.Add(CreateImportError(dr[0].ToString().Trim(), string.Format("{0}{1}运单号，寄件详细地址不能全部为数字", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                // The pattern rejects details made only of Latin letters, e.g. "abc" fails while
                // "abc1" passes. It is built once per row and reused for the receiver check below.
                Regex letterRegex = new Regex("^[A-Za-z]+$");
                if (letterRegex.IsMatch(((string)GetSendAddressDetail(zbe)).Trim()))
                {
                    errorList.Add(CreateImportError(dr[0].ToString().Trim(), string.Format("{0}{1}运单号，寄件详细地址不能全部为字母", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                #endregion
                #region 收件

                // Receiver checks follow the same order and rules as the sender checks, with the
                // load destination as the detailed address.
                if (string.IsNullOrEmpty(((string)GetReceiveMan(zbe)).Trim()))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，收件人名称未填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }
                if (((string)GetReceiveMan(zbe)).Contains("*"))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，收件人名称不允许有*号字符", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (((string)GetReceivePhone(zbe)).Length == 0)
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，无收件电话", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                bool isReceiveMobile = Regex.IsMatch((string)GetReceivePhone(zbe), mobileReg);
                bool isReceiveTel = Regex.IsMatch((string)GetReceivePhone(zbe), telReg);
                if (!isReceiveMobile && !isReceiveTel)
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，收件电话格式不正确", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetReceiveProvince(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，收件省份格式不正确，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetReceiveCity(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，收件城市格式不正确，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetReceiveCounty(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，收件区县格式不正确，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty((string)GetLoadDestination(zbe)))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，收件详细地址为空，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (((string)GetLoadDestination(zbe)).Trim().Length < 3)
                {
                    errorList.Add(CreateImportError(dr[0].ToString().Trim(), string.Format("{0}{1}运单号，收件详细地址最少3个字，最多不能超过50个字，不可以全英文、全数字", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (IsNumericValue(((string)GetLoadDestination(zbe)).Trim()) || IsIntString(((string)GetLoadDestination(zbe)).Trim()) || IsDoubleValue(((string)GetLoadDestination(zbe)).Trim()))
                {
                    errorList.Add(CreateImportError(dr[0].ToString().Trim(), string.Format("{0}{1}运单号，收件详细地址不能全部为数字", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (letterRegex.IsMatch(((string)GetLoadDestination(zbe)).Trim()))
                {
                    errorList.Add(CreateImportError(dr[0].ToString().Trim(), string.Format("{0}{1}运单号，收件详细地址不能全部为字母", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                if (string.IsNullOrEmpty(((string)GetGoodsName(zbe)).Trim()))
                {
                    errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{1}运单号，物品类型为空，请填写", billCode, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                    continue;
                }

                #endregion

                //到付、代收金额
                if (Regex.IsMatch(tempBillCode, electricBillReg) || Regex.IsMatch(tempBillCode, electricBillReg1))
                {
                    if (dr[9] == DBNull.Value && string.IsNullOrEmpty(dr[9].ToString()) && dr[10] == DBNull.Value && string.IsNullOrEmpty(dr[10].ToString()))
                    {
                        zbe.TOPAYMENT = 0;
                        zbe.GOODS_PAYMENT = 0;
                    }
                    else
                    {
                        decimal goodsPayment = 0;
                        decimal toPayment = 0;
                        if (dr[9] != DBNull.Value && !string.IsNullOrEmpty(dr[9].ToString()))
                        {
                            // A value that fails to parse leaves the amount at 0 and raises no
                            // error.
                            decimal.TryParse(dr[9].ToString(), out toPayment);
                        }
                        if (dr[10] != DBNull.Value && !string.IsNullOrEmpty(dr[10].ToString()))
                        {
                            decimal.TryParse(dr[10].ToString(), out goodsPayment);
                        }

                        // Only one amount may be set. A single negative value is not rejected:
                        // e.g. to-pay -5 with collect 0 passes both checks and ends up stored as
                        // 0.
                        if (goodsPayment < 0 && toPayment < 0)
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号到付和代收不允许同时为负数，请正确填写", billCode)));
                            continue;
                        }

                        if (goodsPayment > 0 && toPayment > 0)
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号到付和代收不允许同时录入，只能录入一个，请正确填写", billCode)));
                            continue;
                        }

                        // To-pay on these bills is capped at 5000 and rounded to two places, e.g.
                        // 120.456 becomes 120.46.
                        if (toPayment > 0)
                        {
                            if (toPayment < 0 || toPayment > 5000)
                            {
                                errorList.Add(CreateImportError(tempBillCode, string.Format("{0}电子面单到付金额只能录入0-5000元，请重新填写", billCode)));
                                continue;
                            }
                            zbe.TOPAYMENT = Math.Round(toPayment, 2);
                        }
                        else
                        {
                            zbe.TOPAYMENT = 0;
                        }

                        if (goodsPayment > 0)
                        {
                            // The collect amount must lie within the configured electric-bill
                            // minimum and maximum, inclusive.
                            if (goodsPayment < BillAppMessage.MinElectricBillGoodsPayment || goodsPayment > BillAppMessage.MaxElectricBillGoodsPayment)
                            {
                                errorList.Add(CreateImportError(tempBillCode, string.Format("{0}电子面单代收金额只能录入{1}-{2}元，请重新填写", billCode, BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment)));
                                continue;
                            }
                            zbe.GOODS_PAYMENT = Math.Round(goodsPayment, 2);
                        }
                        else
                        {
                            zbe.GOODS_PAYMENT = 0;
                        }
                    }
                }
                else
                {
                    // Both amounts start at zero, so a code that matches neither the collect nor
                    // the to-pay pattern is saved with no payment.
                    zbe.TOPAYMENT = 0;
                    zbe.GOODS_PAYMENT = 0;

                    //代收面单
                    if (Regex.IsMatch(tempBillCode, goodsPaymentBillReg))
                    {
                        if (dr[10] == DBNull.Value || string.IsNullOrEmpty(dr[10].ToString()))
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}代收面单代收金额必填,且必须大于0，请重新输入", billCode)));
                            continue;
                        }
                        decimal goodsPaymentValue;
                        if (!decimal.TryParse(dr[10].ToString(), out goodsPaymentValue))
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号代收货款不能填写非法数字", billCode)));
                            continue;
                        }
                        if (goodsPaymentValue <= 0)
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号代收货款输入有误，必须大于0", billCode)));
                            continue;
                        }
                        decimal maxGoodsPayment = 0;
                        // The check returns false for a route where collection cannot be set, and
                        // otherwise returns the allowed maximum through maxGoodsPayment.
                        if (!CommonValidate.CheckProvinceToProvinceGoodsPayMent((string)GetSendProvince(zbe), (string)GetReceiveProvince(zbe), (string)GetReceiveCity(zbe), (string)GetReceiveCounty(zbe), ref maxGoodsPayment))
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号收件省市区填写有误，代收货款无法录入", billCode)));
                            continue;
                        }
                        if (goodsPaymentValue > maxGoodsPayment)
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{2}运单号代收货款输入有误，必须大于0，小于等于{1}", billCode, maxGoodsPayment, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                            continue;
                        }
                        zbe.GOODS_PAYMENT = Math.Round(goodsPaymentValue, 2);
                    }
                    else
                    {
                        zbe.GOODS_PAYMENT = 0;
                    }

                    //到付面单
                    if (Regex.IsMatch(tempBillCode, toPaymentBillReg))
                    {
                        if (dr[9] == DBNull.Value || string.IsNullOrEmpty(dr[9].ToString()))
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}到付面单到付金额必填,且必须大于0，请重新输入", billCode)));
                            continue;
                        }
                        decimal toPaymentValue;
                        if (!decimal.TryParse(dr[9].ToString(), out toPaymentValue))
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号到付款不能填写非法数字", billCode)));
                            continue;
                        }
                        if (toPaymentValue <= 0)
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号到付款输入有误，必须大于0", billCode)));
                            continue;
                        }
                        decimal maxToPayment = 0;
                        // Gives the highest to-pay amount for the receiver area, or false when
                        // to-pay is not offered there.
                        if (!BillHelper.IsOpenToPayment((string)GetReceiveProvince(zbe), (string)GetReceiveCity(zbe), (string)GetReceiveCounty(zbe), ref maxToPayment))
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号收件省市区填写有误，到付款无法录入", billCode)));
                            continue;
                        }
                        if (toPaymentValue > maxToPayment)
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}{2}运单号到付款输入有误，必须大于0，小于等于{1}", billCode, maxToPayment, IsCheckEditChecked(selectAllCheck) ? "淘宝" : "")));
                            continue;
                        }
                        zbe.TOPAYMENT = Math.Round(toPaymentValue, 2);
                    }
                    else
                    {
                        zbe.TOPAYMENT = 0;
                    }
                }

                //香港按汇率换算
                if ((string)GetReceiveProvince(zbe) == "香港特别行政区" && !string.IsNullOrEmpty(rates))
                {
                    if (zbe.TOPAYMENT > 0)
                    {
                        zbe.TOPAYMENT = Math.Round(zbe.TOPAYMENT.Value * ParseDecimal(rates), 2);
                    }
                    if (zbe.GOODS_PAYMENT > 0)
                    {
                        zbe.GOODS_PAYMENT = Math.Round(zbe.GOODS_PAYMENT.Value * ParseDecimal(rates), 2);
                    }
                }

                //重量
                if (dr[31] != DBNull.Value)
                {
                    decimal weight;
                    if (decimal.TryParse(dr[31].ToString(), out weight))
                    {
                        if (weight < 0)
                        {
                            errorList.Add(CreateImportError(tempBillCode, string.Format("{0}单号物品重量不可以小于0，请正确填写表格数据。", billCode)));
                            continue;
                        }
                        zbe.FEE_WEIGHT = weight > 100 ? 100m : Math.Round(ObjectToDecimal(dr[31]), 2);
                    }
                    else
                    {
                        zbe.FEE_WEIGHT = 0;
                    }
                }
                else
                {
                    zbe.FEE_WEIGHT = 0;
                }

                // A null amount prints as an empty string, so it is treated as zero.
                decimal goodsPaymentAmount = string.IsNullOrEmpty(zbe.GOODS_PAYMENT.ToString()) ? decimal.Zero : ObjectToDecimal(zbe.GOODS_PAYMENT);
                if (goodsPaymentAmount > 0)
                {
                    // The receiver area is looked up with the key "province-city-county". A result
                    // containing "1" marks an area where collection is not allowed, and the row is
                    // rejected even though earlier checks passed.
                    string goodsPaymentArea = (string)FilterGoodsPaymentArea(CommonValidate.GetArea(true), string.Concat(new string[] { (string)GetReceiveProvince(zbe), "-", (string)GetReceiveCity(zbe), "-", (string)GetReceiveCounty(zbe) }));
                    if (goodsPaymentArea != null && goodsPaymentArea.Contains("1"))
                    {
                        errorList.Add(CreateImportError(tempBillCode, string.Format("{0}运单号收件区域不允许录入代收货款", billCode)));
                        continue;
                    }
                }

                // Fields the sheet does not supply get fixed defaults or values from the signed-in
                // user's company.
                zbe.STORE_PRICE = 0;
                SetSendDate(zbe, DateTime.Now);
                SetSendSite(zbe, GetUserCompanyName(BaseSystemInfo.UserInfo));
                SetSendSiteId(zbe, ParseDecimal(GetUserCompanyId(BaseSystemInfo.UserInfo)));
                SetCustomer(zbe, "");
                zbe.TRAN_FEE = 0;
                SetTakeMan(zbe, "");
                zbe.INER_NUM = 1;

                // The remark is the sheet's column-35 text, if any, followed by a fixed import
                // note and the current time.
                string remark = string.Concat("来自中通打印助手运单导入，", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                SetRemark(zbe, dr[35] == DBNull.Value ? remark : string.Concat(dr[35].ToString().Trim(), remark));
                SetCreateUserName(zbe, ((string)GetUserName(BaseSystemInfo.UserInfo)).Trim());
                SetCreateSite(zbe, ((string)GetUserCompanyCode(BaseSystemInfo.UserInfo)).Trim());
                SetCreateOn(zbe, DateTime.Now);

                //地区Id
                SetSendProviId(zbe, CommonValidate.GetAreaId(((string)GetSendProvince(zbe)).Trim(), null));
                SetSendCouId(zbe, CommonValidate.GetAreaId(((string)GetSendCounty(zbe)).Trim(), null));
                SetSendCityId(zbe, CommonValidate.GetAreaId(((string)GetSendCity(zbe)).Trim(), null));
                SetReceiveProviId(zbe, CommonValidate.GetAreaId(((string)GetReceiveProvince(zbe)).Trim(), null));
                SetReceiveCityId(zbe, CommonValidate.GetAreaId(((string)GetReceiveCity(zbe)).Trim(), null));
                SetReceiveCouId(zbe, CommonValidate.GetAreaId(((string)GetReceiveCounty(zbe)).Trim(), null));

                SetCreateUserNameId(zbe, ParseDecimal(GetUserId(BaseSystemInfo.UserInfo)));
                SetCreateSiteId(zbe, ParseDecimal(GetUserCompanyId(BaseSystemInfo.UserInfo)));
                // The store-price flag follows the store price, which is set to 0 above.
                zbe.BL_STORE_PRICE = zbe.STORE_PRICE > 0 ? 1 : 0;
                zbe.BL_RETURN_BILL = ((string)GetReturnBillCode(zbe)).Length > 0 ? 1 : 0;
                // The payment type is derived from the customer, which was set empty, and the
                // final to-pay and collect amounts after any currency conversion.
                SetPaymentType(zbe, CommonValidate.BackPayMentType((string)GetCustomer(zbe), zbe.TOPAYMENT, zbe.GOODS_PAYMENT));
                zbe.ORDER_TYPE = 1;

                // A message record sharing the bill code and creator is attached to every bill.
                // Its three notification flags start at 0, and BL_MESSAGE is set from those flags.
                DRARELOR_BILL_MESSAGEEntity billMessage = new DRARELOR_BILL_MESSAGEEntity();
                SetMessageBillCode(billMessage, billCode);
                SetMessageCreateUserName(billMessage, ((string)GetUserName(BaseSystemInfo.UserInfo)).Trim());
                SetMessageCreateSite(billMessage, ((string)GetUserCompanyName(BaseSystemInfo.UserInfo)).Trim());
                SetMessageCreateOn(billMessage, DateTime.Now);
                billMessage.SEND_SIGN_TYPE = 0;
                billMessage.DISP_RECEIVE_TYPE = 0;
                billMessage.DISP_DISPA_TYPE = 0;
                if (billMessage.DISP_RECEIVE_TYPE == 1 || billMessage.DISP_DISPA_TYPE == 1 || billMessage.SEND_SIGN_TYPE == 1)
                {
                    zbe.BL_MESSAGE = 1;
                }
                else
                {
                    zbe.BL_MESSAGE = 0;
                }
                SetDrarelorBillMessage(zbe, billMessage);
                // The bill is added only after every check has passed, which keeps the in-sheet
                // duplicate check based on accepted bills.
                listBill.Add(zbe);
            }

            // Shows the final count once the loop ends, since the last in-loop update appeared
            // before its row was checked.
            SetSplashDescription(SplashManager, string.Format("当前:{0}/{1}--错误:{2}", index, chooseDt.Rows.Count, errorList.Count));
            // When no row passed, nothing is written and the list parameter keeps its value; the
            // caller reads the reasons from errorList.
            if (listBill.Count <= 0)
            {
                return false;
            }
            SetSplashDescription(SplashManager, string.Format("正在提交本地{0}条运单记录.....", listBill.Count));
            // All accepted bills are written in one call. On failure the method returns false and
            // list is not assigned.
            if (!CommonValidate.AddMultiLocalBill(listBill))
            {
                return false;
            }
            // The saved bills are read back from the local database by code, so the grid shows the
            // stored records rather than the in-memory entities.
            string[] billCodes = listBill.Select(item => (string)GetBillCode(item)).ToArray();
            SetGridDataSource(gridControl, GetLocalBillsByCodes(billCodes));
            MoveGridLast(BillGrid);
            // The list parameter is replaced only on success, with exactly the bills that were
            // saved.
            list = listBill;
            return true;
        }

        /// <summary>
        /// Pairs a bill code, or another label, with its message as one error record; callers add
        /// it to errorList and skip the row.
        /// </summary>
        private ApplicationErrorInfo CreateImportError(string billCode, string message)
        {
            ApplicationErrorInfo error = new ApplicationErrorInfo();
            SetErrorBillCode(error, billCode);
            SetErrorMessage(error, message);
            return error;
        }
    }
}
