/*
 * Checks each selected spreadsheet row as a waybill and turns the rows that pass into
 * DRARELOR_BILLEntityExtend objects. It saves them in one batch through
 * CommonValidate.AddMultiLocalBill and then shows them in the grid. ImportToLocal visits the rows
 * in order. When a check fails, it adds an ApplicationErrorInfo to the caller's errorList and
 * moves to the next row with continue, so a row is either fully built and kept or dropped with
 * exactly one error. The regex patterns and the exchange-rate value are read once before the loop
 * and reused for every row. The ref list is replaced only when the batch is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using DotNet.Model;
using DotNet.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    /// <summary>
    /// 对ZTO的内部客户导单
    /// </summary>
    public partial class FrmImportDataDRARELORCustomer : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 具体提交数据到后台中
        /// </summary>
        /// <param name="chooseDt"></param>
        /// <param name="list"></param>
        /// <param name="errorList"></param>
        /// <returns></returns>
        public bool ImportToLocal(DataTable chooseDt, ref List<DRARELOR_BILLEntityExtend> list, ref List<ApplicationErrorInfo> errorList)
        {
            // Holds the rows that passed every check. It also drives the duplicate-in-sheet test,
            // which compares a code only against rows already accepted. If the first copy of a
            // code was rejected, a later copy is not reported as a sheet duplicate by that test.
            List<DRARELOR_BILLEntityExtend> DRARELORList = new List<DRARELOR_BILLEntityExtend>();

            // Each pattern is fetched once and shared by all rows. The mobile and telephone
            // patterns are alternatives for one phone number. The bill patterns decide which
            // waybill-code and payment rules a row follows.
            string mobilePattern = GetMobilePattern();
            string telPattern = GetTelephonePattern();
            string toPaymentPattern = GetToPaymentBillPattern();
            string goodsPaymentPattern = GetGoodsPaymentBillPattern();
            string commonPattern = GetCommonBillPattern();
            string paymentPattern = GetPaymentBillPattern();
            string elecPattern = GetElectronicBillPattern();

            //提交到本地
            DotNet.Business.BaseItemDetailsManager manager = new DotNet.Business.BaseItemDetailsManager(new SqLiteHelper(DRARELOR.WayBill.Utilities.ConfigHelper.GetConnectionString()), BaseSystemInfo.UserInfo, "ItemsDrarelorCurrencyTransfer");
            // The three filters pick the enabled item whose code is "港币(HKD)" and whose name is
            // "人民币". GetProperty then returns that item's ItemValue field as a string.
            List<KeyValuePair<string, object>> filters = new List<KeyValuePair<string, object>>();
            filters.Add(new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemCode, "港币(HKD)"));//表达式
            filters.Add(new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldItemName, "人民币"));//表达式
            filters.Add(new KeyValuePair<string, object>(BaseItemDetailsEntity.FieldEnabled, 1));//启用
            // licenseValue is the conversion ratio. It is used only later, for rows whose
            // recipient province is 香港特别行政区 and whose collection amount is positive. An empty
            // value turns the conversion off.
            string licenseValue = manager.GetProperty(filters, BaseItemDetailsEntity.FieldItemValue);//汇率转换比率

            // i counts every row visited, including rows that are later rejected, so the progress
            // text shows rows processed rather than rows accepted.
            int i = 0;//循环计数器
            // The enumerator is driven by hand, as foreach would do it. The finally block disposes
            // it if it implements IDisposable, even when an exception leaves the loop early.
            IEnumerator enumerator = chooseDt.Rows.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    DataRow dataRow = (DataRow)enumerator.Current;
                    string tempBillCode = string.Empty;

                    // Progress is shown before the row is checked, so the error count shown covers
                    // only the earlier rows.
                    splashManager.SetWaitFormDescription(string.Format("当前:{0}/{1}--错误:{2}", ++i, chooseDt.Rows.Count, errorList.Count));

                    #region 运单号
                    // A row with no code cannot be reported under its own number, so its error
                    // uses the placeholder text "空运单号" as BillCode.
                    if (dataRow["运单号"] == DBNull.Value || string.IsNullOrEmpty(dataRow["运单号"].ToString()))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = "空运单号", ErrorMessage = "请填写运单号，Excel运单数据无效" });
                        continue;
                    }
                    // Tabs are removed anywhere in the code and outer whitespace is trimmed.
                    // tempBillCode is the cleaned code used by every later check and stored as
                    // BILL_CODE.
                    tempBillCode = dataRow["运单号"].ToString().Replace("\t", "").Trim();//有些运单号后面有空制符，需要去掉
                    #endregion

                    #region 验证特殊号段是否为本公司分配的号段
                    // A code that matches the electronic pattern must also pass
                    // IsElectronicBillCode. Any other code must match the common pattern. An
                    // electronic-looking code is therefore never tested against commonPattern.
                    if (Regex.IsMatch(tempBillCode, elecPattern))
                    {
                        if (!IsElectronicBillCode(tempBillCode))
                        {
                            errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0},警告：非法电子面单单号，请举报至000-00000000，有奖励，不举报会被处罚哦！", tempBillCode) });
                            continue;
                        }
                    }
                    else if (!Regex.IsMatch(tempBillCode, commonPattern))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0},警告：非法单号，请举报至000-00000000，有奖励，不举报会被处罚哦！", tempBillCode) });
                        continue;
                    }
                    #endregion

                    //去验证数据库中是否已经存在此运单号的记录，如果存在就过滤掉
                    if (GetLocalBillTable(new string[] { tempBillCode }).Rows.Count > 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("本地已经存在{0}运单号记录，请勿重复录单", tempBillCode) });
                        continue;
                    }

                    //如果此运单号在Excel中已经出现过，那么也过滤掉
                    if (DRARELORList.Any(x => x.BILL_CODE == tempBillCode))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("Excel中存在多个{0}运单号记录，请勿重复录单", tempBillCode) });
                        continue;
                    }

                    // The model is created only after the code has passed the range and uniqueness
                    // checks. The sections below fill its fields first and validate them
                    // afterwards.
                    DRARELOR_BILLEntityExtend model = new DRARELOR_BILLEntityExtend { BILL_CODE = tempBillCode };

                    #region 收件详细地址
                    // Only DBNull is rejected here. A cell that reads as an empty string goes on
                    // to formatting.
                    if (dataRow["收件人详细地址"] == DBNull.Value)
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号，收件人详细地址未填写", model.BILL_CODE.Trim()) });
                        continue;
                    }
                    // The formatted address is cut to its first 50 characters. For example, a
                    // 62-character result keeps characters 0 to 49 and silently loses the last 12.
                    string recAdress = FormatAddress(dataRow["收件人详细地址"].ToString().Trim());//收件地址
                    if (recAdress.Length <= 50)
                    {
                        model.REC_ADDR = recAdress;
                    }
                    else
                    {
                        model.REC_ADDR = recAdress.Substring(0, 50);
                    }
                    #endregion

                    #region 发件人信息
                    // A DBNull cell becomes "". The province text is turned into a full area name
                    // by GetAreaFullName, with no parent area id to narrow the lookup.
                    model.SEND_NAME = dataRow["发件人姓名"] == DBNull.Value ? "" : dataRow["发件人姓名"].ToString().Trim();
                    model.SEND_TEL = dataRow["发件电话"] == DBNull.Value ? "" : dataRow["发件电话"].ToString().Trim();
                    model.SEND_PROV = dataRow["发件省份"] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(dataRow["发件省份"].ToString().Trim(), null);

                    //新增对内部客户的判断
                    if (!string.IsNullOrEmpty(networkArea))
                    {
                        // networkArea is split on '-' and only the first part is compared, as a
                        // province. For example, "P-C" is compared as "P". The test is exact
                        // string equality with the resolved SEND_PROV, so spelling differences
                        // reject the row.
                        string[] senderProvCityArray = networkArea.Split(new char[] { '-' });
                        if (model.SEND_PROV != senderProvCityArray[0])
                        {
                            errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}此运单号码寄件省份不等于当前网点所在省份（{1}），无法导入", tempBillCode, senderProvCityArray[0]) });
                            continue;
                        }
                    }

                    // The city is looked up under the province's area id, so SEND_PROV must be
                    // resolved first. The county is then looked up under the city's id, so the
                    // order province, city, county matters.
                    model.SEND_CITY = dataRow["发件城市"] != DBNull.Value ? CommonValidate.GetAreaFullName(dataRow["发件城市"].ToString().Trim(), CommonValidate.GetAreaId(model.SEND_PROV, null).ToString()) : "";
                    if (dataRow["发件区县"] != DBNull.Value)
                    {
                        // When the county cell has the same text as the city cell, the county
                        // copies the resolved city instead of doing a lookup. A DBNull city cell
                        // reads as "" through ToString, so this comparison still runs.
                        if (dataRow["发件城市"].ToString().Trim() != dataRow["发件区县"].ToString().Trim())
                        {
                            model.SEND_COUNTY = CommonValidate.GetAreaFullName(dataRow["发件区县"].ToString().Trim(), CommonValidate.GetAreaId(model.SEND_CITY, null).ToString().Trim());
                        }
                        else
                        {
                            model.SEND_COUNTY = model.SEND_CITY.Trim();
                        }
                    }
                    else
                    {
                        model.SEND_COUNTY = "";
                    }

                    // The sender street uses the same 50-character cut as the recipient street. A
                    // DBNull cell gives "", which the sender address checks further down reject.
                    if (dataRow["发件详细地址"] != DBNull.Value)
                    {
                        string senderAdress = FormatAddress(dataRow["发件详细地址"].ToString().Trim());//发件地址
                        if (senderAdress.Length <= 50)
                        {
                            model.SEND_ADDR = senderAdress;
                        }
                        else
                        {
                            model.SEND_ADDR = senderAdress.Substring(0, 50);
                        }
                    }
                    else
                    {
                        model.SEND_ADDR = "";
                    }
                    // SetSendAddress receives the trimmed province, city, county and street joined
                    // with no separator between them.
                    SetSendAddress(model, string.Concat(model.SEND_PROV.Trim(), model.SEND_CITY.Trim(), model.SEND_COUNTY.Trim(), model.SEND_ADDR.Trim()));
                    #endregion

                    #region 收件人信息
                    // Recipient fields follow the same scheme as the sender fields: "" for DBNull,
                    // then a province-scoped city lookup and a city-scoped county lookup.
                    model.REC_NAME = dataRow["收件人姓名"] == DBNull.Value ? "" : dataRow["收件人姓名"].ToString().Trim();
                    model.REC_TEL = dataRow["收件电话"] == DBNull.Value ? "" : dataRow["收件电话"].ToString().Trim();
                    model.REC_PROV = dataRow["收件省份"] == DBNull.Value ? "" : CommonValidate.GetAreaFullName(dataRow["收件省份"].ToString().Trim(), null);
                    model.REC_CITY = dataRow["收件城市"] != DBNull.Value ? CommonValidate.GetAreaFullName(dataRow["收件城市"].ToString().Trim(), CommonValidate.GetAreaId(model.REC_PROV.Trim(), null).ToString().Trim()) : "";
                    if (dataRow["收件区县"] != DBNull.Value)
                    {
                        if (dataRow["收件城市"].ToString().Trim() != dataRow["收件区县"].ToString().Trim())
                        {
                            model.REC_COUNTY = CommonValidate.GetAreaFullName(dataRow["收件区县"].ToString().Trim(), CommonValidate.GetAreaId(model.REC_CITY, null).ToString().Trim());
                        }
                        else
                        {
                            model.REC_COUNTY = model.REC_CITY.Trim();
                        }
                    }
                    else
                    {
                        model.REC_COUNTY = "";
                    }
                    // The street part of the full recipient address comes from
                    // GetLoadDestination(model), not directly from REC_ADDR.
                    SetReceiveAddress(model, string.Concat(model.REC_PROV.Trim(), model.REC_CITY.Trim(), model.REC_COUNTY.Trim(), GetLoadDestination(model).Trim()));
                    #endregion

                    #region 物品名称
                    // The goods cell is read with ToString directly, so both DBNull and empty text
                    // get the default "物品". The fee weight is always stored as zero here.
                    SetGoodsName(model, dataRow["商品信息"].ToString().Trim() == "" ? "物品" : dataRow["商品信息"].ToString().Trim());
                    model.FEE_WEIGHT = decimal.Zero;
                    #endregion

                    #region 订单类型
                    // ORDER_TYPE becomes 2 only when the text contains "优鲜送" and not "普通".
                    // Anything else, including an empty cell, gives 1. The payment sections below
                    // can set it back to 1.
                    if (dataRow["订单类型"].ToString().Contains("普通") || dataRow["订单类型"].ToString() == "")
                    {
                        model.ORDER_TYPE = 1;
                    }
                    else if (dataRow["订单类型"].ToString().Contains("优鲜送"))
                    {
                        model.ORDER_TYPE = 2;
                    }
                    else
                    {
                        model.ORDER_TYPE = 1;
                    }
                    #endregion

                    #region 发件人名称
                    // Validation starts here on the filled model, and the first failing check
                    // wins. Every message begins with the bill code, followed by "淘宝" when
                    // autoCloseCheck is checked.
                    if (string.IsNullOrEmpty(GetSendMan(model)))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，发件人名称未填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (GetSendMan(model).Contains("*"))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，发件人名称不允许有*号字符", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 发件人电话
                    // An empty phone gets its own message. Otherwise the phone must match either
                    // the mobile pattern or the telephone pattern, and matching one of them is
                    // enough.
                    if (GetSendPhone(model).Length == 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，无寄件电话，提取失败", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (!Regex.IsMatch(GetSendPhone(model), mobilePattern) && !Regex.IsMatch(GetSendPhone(model), telPattern))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件电话格式不正确", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 寄件省市区验证
                    // Each level is checked on its own, so the message names the first empty
                    // level, in the order province, city, county.
                    if (string.IsNullOrEmpty(model.SEND_PROV))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件省份格式不正确，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (string.IsNullOrEmpty(model.SEND_CITY))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件城市格式不正确，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (string.IsNullOrEmpty(model.SEND_COUNTY))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件区县格式不正确，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 发件详细地址
                    // The rules for the sender street are: not empty, at least 3 characters after
                    // trimming, not all digits by any of the three numeric checks, and not all
                    // letters. The 50-character limit in the message is kept by the earlier cut,
                    // not by rejecting the row.
                    if (string.IsNullOrEmpty(model.SEND_ADDR))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件详细地址为空，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (model.SEND_ADDR.Trim().Length < 3)
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件详细地址最少3个字，最多不能超过50个字", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (CheckIsNumeric(model.SEND_ADDR.Trim()) || CheckIsInt(model.SEND_ADDR.Trim()) || CheckIsDouble(model.SEND_ADDR.Trim()))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件详细地址不能全部为数字", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    // letterRegex matches only strings made entirely of ASCII letters. An address
                    // with Chinese characters, digits or spaces passes it. The same instance is
                    // reused for the recipient street below.
                    Regex letterRegex = new Regex("^[A-Za-z]+$");
                    if (letterRegex.IsMatch(model.SEND_ADDR.Trim()))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，寄件详细地址不能全部为字母", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 收件人名称
                    // The recipient name is trimmed before the emptiness test, while the sender
                    // name above is not.
                    if (string.IsNullOrEmpty(GetReceiveMan(model).Trim()))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件人名称未填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (GetReceiveMan(model).Contains("*"))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件人名称不允许有*号字符", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 收件人电话
                    // The recipient phone follows the same rules as the sender phone: it must be
                    // non-empty and match either pattern.
                    if (GetReceivePhone(model).Length == 0)
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，无收件电话", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (!Regex.IsMatch(GetReceivePhone(model), mobilePattern) && !Regex.IsMatch(GetReceivePhone(model), telPattern))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件电话格式不正确", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 收件省市区验证
                    // The recipient area is checked in the same order as the sender area, so the
                    // first empty level is the one reported.
                    if (string.IsNullOrEmpty(model.REC_PROV))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件省份格式不正确，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (string.IsNullOrEmpty(model.REC_CITY))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件城市格式不正确，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (string.IsNullOrEmpty(model.REC_COUNTY))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件区县格式不正确，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 收件详细地址验证
                    // The recipient street rules match the sender street rules but apply to
                    // GetLoadDestination(model), trimmed, rather than to a model field.
                    if (string.IsNullOrEmpty(GetLoadDestination(model)))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件详细地址为空，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (GetLoadDestination(model).Trim().Length < 3)
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件详细地址最少3个字，最多不能超过50个字，不可以全英文、全数字", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (CheckIsNumeric(GetLoadDestination(model).Trim()) || CheckIsInt(GetLoadDestination(model).Trim()) || CheckIsDouble(GetLoadDestination(model).Trim()))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件详细地址不能全部为数字", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    if (letterRegex.IsMatch(GetLoadDestination(model).Trim()))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，收件详细地址不能全部为字母", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 物品类型
                    // Checks the goods name as read back through GetGoodsName, after trimming.
                    if (string.IsNullOrEmpty(GetGoodsName(model).Trim()))
                    {
                        errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{1}运单号，物品类型为空，请填写", model.BILL_CODE.Trim(), autoCloseCheck.Checked ? "淘宝" : "") });
                        continue;
                    }
                    #endregion

                    #region 代收金额和到付金额
                    // Codes that are electronic or match the payment pattern take this branch,
                    // where both amounts are optional but limited. All other codes take the else
                    // branch, where collection-range and to-pay-range codes must carry their
                    // amount.
                    if (Regex.IsMatch(tempBillCode, elecPattern) || Regex.IsMatch(tempBillCode, paymentPattern))
                    {
                        if (dataRow["代收金额"] != DBNull.Value || !string.IsNullOrEmpty(dataRow["代收金额"].ToString()))
                        {
                            // A failed TryParse leaves the value at zero, so text that is not a
                            // number counts as no amount in this branch instead of raising an
                            // error.
                            decimal goodsPayment = decimal.Zero;
                            decimal toPay = decimal.Zero;

                            //到付金额
                            if (dataRow["到付金额"] != DBNull.Value && !string.IsNullOrEmpty(dataRow["到付金额"].ToString()))
                            {
                                decimal.TryParse(dataRow["到付金额"].ToString(), out toPay);
                            }

                            //代收金额
                            if (!string.IsNullOrEmpty(dataRow["代收金额"].ToString()))
                            {
                                decimal.TryParse(dataRow["代收金额"].ToString(), out goodsPayment);
                            }

                            // Both amounts negative is rejected, and both positive is rejected. A
                            // positive amount on an ORDER_TYPE 2 row is also rejected. For
                            // example, collection 10 with to-pay 0 passes and stores GOODS_PAYMENT
                            // 10.00. A negative amount next to zero passes but is stored as zero,
                            // because only positive values are kept.
                            if (goodsPayment < decimal.Zero && toPay < decimal.Zero)
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号到付和代收不允许同时为负数，请正确填写", model.BILL_CODE.Trim()) });
                                continue;
                            }

                            if (goodsPayment > decimal.Zero && toPay > decimal.Zero)
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号到付和代收不允许同时录入，只能录入一个，请正确填写", model.BILL_CODE.Trim()) });
                                continue;
                            }

                            if ((goodsPayment > decimal.Zero || toPay > decimal.Zero) && model.ORDER_TYPE == 2)
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号为电子面单，电子面单录入代收或到付金额时，订单类型只能为普通，不支持优鲜送", model.BILL_CODE.Trim()) });
                                continue;
                            }

                            if (goodsPayment > decimal.Zero)
                            {
                                // The collection amount must lie within BillAppMessage's minimum
                                // and maximum, both limits included. It is then rounded to two
                                // decimals.
                                if (goodsPayment < BillAppMessage.MinElectricBillGoodsPayment || goodsPayment > BillAppMessage.MaxElectricBillGoodsPayment)
                                {
                                    errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}电子面单代收金额只能录入{1}-{2}元，请重新填写", model.BILL_CODE.Trim(), BillAppMessage.MinElectricBillGoodsPayment, BillAppMessage.MaxElectricBillGoodsPayment) });
                                    continue;
                                }
                                model.GOODS_PAYMENT = Math.Round(goodsPayment, 2);
                            }
                            else
                            {
                                model.GOODS_PAYMENT = decimal.Zero;
                            }

                            // A to-pay amount of exactly 5000 passes and 5000.01 is rejected.
                            // Accepted values are rounded to two decimals.
                            if (toPay > decimal.Zero)
                            {
                                //到付不能超过5000元
                                if (toPay > 5000)
                                {
                                    errorList.Add(new ApplicationErrorInfo { BillCode = dataRow["运单号"].ToString().Trim(), ErrorMessage = string.Format("{0}电子面单到付金额只能录入0-5000元，请重新填写", model.BILL_CODE.Trim()) });
                                    continue;
                                }
                                model.TOPAYMENT = Math.Round(toPay, 2);
                            }
                            else
                            {
                                model.TOPAYMENT = decimal.Zero;
                            }
                        }
                        else
                        {
                            // The row has no amount cell content, so both amounts are stored as
                            // zero.
                            model.TOPAYMENT = decimal.Zero;
                            model.GOODS_PAYMENT = decimal.Zero;
                        }
                    }
                    else
                    {
                        // Both amounts are reset first. A code that matches neither the collection
                        // nor the to-pay pattern therefore ends with both at zero.
                        model.TOPAYMENT = decimal.Zero;
                        model.GOODS_PAYMENT = decimal.Zero;

                        //代收面单
                        if (Regex.IsMatch(tempBillCode, goodsPaymentPattern))
                        {
                            // A collection-range code forces ORDER_TYPE 1. Its amount must be
                            // present, parse as a number, be greater than zero and not exceed the
                            // limit for the route. For example, with a limit of 3000, an amount of
                            // 3000 is accepted and 3000.5 is rejected.
                            model.ORDER_TYPE = 1;
                            if (dataRow["代收金额"] == DBNull.Value || string.IsNullOrEmpty(dataRow["代收金额"].ToString()))
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}代收面单代收金额必填,且必须大于0，请重新输入", model.BILL_CODE.Trim()) });
                                continue;
                            }

                            decimal inputGoodsPayment;
                            if (!decimal.TryParse(dataRow["代收金额"].ToString(), out inputGoodsPayment))
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号代收货款不能填写非法数字", model.BILL_CODE.Trim()) });
                                continue;
                            }
                            if (inputGoodsPayment <= decimal.Zero)
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号代收货款输入有误，必须大于0", model.BILL_CODE.Trim()) });
                                continue;
                            }

                            //指定开通方向的代收货款金额
                            decimal openGoodsPayment = decimal.Zero;
                            // The call reports whether collection is open from the sender province
                            // to the recipient area, and writes the allowed maximum into
                            // openGoodsPayment through ref.
                            if (!CommonValidate.CheckProvinceToProvinceGoodsPayMent(model.SEND_PROV, model.REC_PROV, model.REC_CITY, model.REC_COUNTY, ref openGoodsPayment))
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号收件省市区填写有误，代收货款无法录入", model.BILL_CODE.Trim()) });
                                continue;
                            }
                            if (inputGoodsPayment > openGoodsPayment)
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}{2}运单号代收货款输入有误，必须大于0，小于等于{1}", model.BILL_CODE.Trim(), openGoodsPayment, autoCloseCheck.Checked ? "淘宝" : "") });
                                continue;
                            }
                            model.GOODS_PAYMENT = Math.Round(inputGoodsPayment, 2);
                        }
                        else
                        {
                            // The code is not in the collection range, so the collection amount
                            // stays zero.
                            model.GOODS_PAYMENT = decimal.Zero;
                        }

                        //到付面单
                        if (Regex.IsMatch(tempBillCode, toPaymentPattern))
                        {
                            // A to-pay-range code goes through the same steps. Its limit comes
                            // from BillHelper.IsOpenToPayment and depends only on the recipient
                            // province, city and county. A code matching both patterns runs both
                            // blocks in turn.
                            model.ORDER_TYPE = 1;
                            if (dataRow["到付金额"] == DBNull.Value || string.IsNullOrEmpty(dataRow["到付金额"].ToString()))
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = dataRow["运单号"].ToString().Trim(), ErrorMessage = string.Format("{0}到付面单到付金额必填,且必须大于0，请重新输入", model.BILL_CODE.Trim()) });
                                continue;
                            }

                            decimal inputToPayment;
                            if (!decimal.TryParse(dataRow["到付金额"].ToString(), out inputToPayment))
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = dataRow["运单号"].ToString().Trim(), ErrorMessage = string.Format("{0}运单号到付款不能填写非法数字", model.BILL_CODE.Trim()) });
                                continue;
                            }
                            if (inputToPayment <= decimal.Zero)
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号到付款输入有误，必须大于0", model.BILL_CODE.Trim()) });
                                continue;
                            }

                            decimal openStandardPrice = decimal.Zero;
                            if (!BillHelper.IsOpenToPayment(model.REC_PROV, model.REC_CITY, model.REC_COUNTY, ref openStandardPrice))
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号收件省市区填写有误，到付款无法录入", model.BILL_CODE.Trim()) });
                                continue;
                            }
                            if (inputToPayment > openStandardPrice)
                            {
                                errorList.Add(new ApplicationErrorInfo { BillCode = dataRow["运单号"].ToString().Trim(), ErrorMessage = string.Format("{0}{2}运单号到付款输入有误，必须大于0，小于等于{1}", model.BILL_CODE.Trim(), openStandardPrice, autoCloseCheck.Checked ? "淘宝" : "") });
                                continue;
                            }
                            model.TOPAYMENT = Math.Round(inputToPayment, 2);
                        }

                        // A store bill code forces ORDER_TYPE 1. The storeId written through ref
                        // is not used again in this method.
                        decimal storeId = decimal.Zero;
                        if (CommonValidate.IsStoreBillCode(tempBillCode, ref storeId))
                        {
                            model.ORDER_TYPE = 1;
                        }
                    }
                    #endregion

                    #region 港币转换
                    // The conversion runs after the range checks, so the limits were compared with
                    // the amount as entered, and the stored value is the converted one. For
                    // example, 100 with a ratio of "0.9" is stored as 90.00.
                    if (model.REC_PROV == "香港特别行政区" && !string.IsNullOrEmpty(licenseValue) && model.GOODS_PAYMENT > decimal.Zero)
                    {
                        model.GOODS_PAYMENT = Math.Round(model.GOODS_PAYMENT.Value * ParseDecimal(licenseValue), 2);
                    }
                    #endregion

                    #region 代收货款开通区域
                    // The amount checked here is the amount after conversion. Any positive amount
                    // forces ORDER_TYPE 1. The recipient area, as province-city-county joined with
                    // '-', is passed to FilterGoodsPaymentAreas. A result containing "1" rejects
                    // the row, and a null result lets it through.
                    decimal goodsPaymentValue = string.IsNullOrEmpty(model.GOODS_PAYMENT.ToString()) ? decimal.Zero : ToDecimalValue(model.GOODS_PAYMENT);
                    if (goodsPaymentValue > decimal.Zero)
                    {
                        model.ORDER_TYPE = 1;
                        string areaResult = FilterGoodsPaymentAreas(CommonValidate.GetArea(true), string.Concat(new string[] { model.REC_PROV, "-", model.REC_CITY, "-", model.REC_COUNTY }));
                        if (areaResult != null && areaResult.Contains("1"))
                        {
                            errorList.Add(new ApplicationErrorInfo { BillCode = tempBillCode, ErrorMessage = string.Format("{0}运单号收件区域不允许录入代收货款", model.BILL_CODE.Trim()) });
                            continue;
                        }
                    }
                    #endregion

                    #region 其他信息
                    // Fixed defaults are set here: store price and transport fee zero, INER_NUM 1,
                    // and empty customer and pickup person. The send date and creation time are
                    // read from DateTime.Now while this row is processed.
                    model.STORE_PRICE = decimal.Zero;
                    SetSendDate(model, DateTime.Now);
                    SetSendSite(model, BaseSystemInfo.UserInfo.CompanyName);
                    SetSendSiteId(model, ParseDecimal(GetCompanyId(BaseSystemInfo.UserInfo)));
                    SetCustomer(model, "");
                    model.TRAN_FEE = decimal.Zero;
                    SetTakeMan(model, "");
                    model.INER_NUM = 1;

                    // The import note with its timestamp is appended directly after the buyer
                    // remark, with no separator. When there is no remark, the note stands alone.
                    string importRemark = string.Concat("来自快递管家导入，", DateTime.Now.ToString(BaseSystemInfo.DateTimeFormat));
                    SetRemark(model, dataRow["买家备注"] == DBNull.Value ? importRemark : string.Concat(dataRow["买家备注"].ToString().Trim(), importRemark));
                    SetCreateUserName(model, GetUserName(BaseSystemInfo.UserInfo).Trim());
                    SetCreateSite(model, GetCompanyCode(BaseSystemInfo.UserInfo).Trim());
                    SetCreateOn(model, DateTime.Now);

                    // The area ids are looked up again by name with no parent id, unlike the city
                    // and county names above, which were resolved under their parent's id.
                    SetSendProviId(model, CommonValidate.GetAreaId(model.SEND_PROV.Trim(), null));
                    SetSendCouId(model, CommonValidate.GetAreaId(model.SEND_COUNTY.Trim(), null));
                    SetSendCityId(model, CommonValidate.GetAreaId(model.SEND_CITY.Trim(), null));
                    SetReceiveProviId(model, CommonValidate.GetAreaId(model.REC_PROV.Trim(), null));
                    SetReceiveCityId(model, CommonValidate.GetAreaId(model.REC_CITY.Trim(), null));
                    SetReceiveCouId(model, CommonValidate.GetAreaId(model.REC_COUNTY.Trim(), null));
                    SetCreateUserNameId(model, ParseDecimal(GetUserId(BaseSystemInfo.UserInfo)));
                    SetCreateSiteId(model, ParseDecimal(GetCompanyId(BaseSystemInfo.UserInfo)));

                    //订单中的水单面单操作：水单（ 0=否，1=是）
                    model.BL_STORE_PRICE = model.STORE_PRICE > decimal.Zero ? 1 : 0;
                    // BL_RETURN_BILL is 1 when GetReturnBillCode returns a non-empty string.
                    // Because STORE_PRICE was just set to zero, the store-price flag above comes
                    // out as 0 on this path.
                    model.BL_RETURN_BILL = GetReturnBillCode(model).Length > 0 ? 1 : 0;
                    // The payment type is derived from TOPAYMENT and GOODS_PAYMENT, which hold the
                    // entered values.
                    SetPaymentType(model, CommonValidate.BackPayMentType(GetCustomer(model), model.TOPAYMENT, model.GOODS_PAYMENT));
                    #endregion

                    #region 运单消息
                    // The message entity carries the same bill code, creator, site and time as the
                    // waybill. Its three type flags are set to zero.
                    DRARELOR_BILL_MESSAGEEntity messageModel = new DRARELOR_BILL_MESSAGEEntity();
                    SetMessageBillCode(messageModel, model.BILL_CODE.Trim());
                    SetMessageCreateUserName(messageModel, GetUserName(BaseSystemInfo.UserInfo).Trim());
                    SetMessageCreateSite(messageModel, BaseSystemInfo.UserInfo.CompanyName.Trim());
                    SetMessageCreateOn(messageModel, DateTime.Now);
                    messageModel.SEND_SIGN_TYPE = decimal.Zero;
                    messageModel.DISP_RECEIVE_TYPE = decimal.Zero;
                    messageModel.DISP_DISPA_TYPE = decimal.Zero;

                    // BL_MESSAGE is 1 when any of the three flags is 1. With the values set just
                    // above, it comes out as zero.
                    if (messageModel.DISP_RECEIVE_TYPE == 1 || messageModel.DISP_DISPA_TYPE == 1 || messageModel.SEND_SIGN_TYPE == 1)
                    {
                        model.BL_MESSAGE = 1;
                    }
                    else
                    {
                        model.BL_MESSAGE = decimal.Zero;
                    }
                    // The message entity is attached to the waybill model and kept in the list
                    // with it.
                    SetDrarelorBillMessage(model, messageModel);
                    #endregion

                    // This line is reached only after every check has passed, so the list holds
                    // only complete rows.
                    DRARELORList.Add(model);
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Repeats the progress text with the final row count and error count once the loop has
            // finished.
            splashManager.SetWaitFormDescription(string.Format("当前:{0}/{1}--错误:{2}", i, chooseDt.Rows.Count, errorList.Count));

            // With no valid rows, nothing is saved, the ref list is left as it was, and errorList
            // still holds the reason for each row.
            if (DRARELORList.Count <= 0)
            {
                return false;
            }

            splashManager.SetWaitFormDescription(string.Format("正在提交本地{0}条运单记录.....", DRARELORList.Count));
            // All accepted rows are saved in one call. If the save fails, the method returns false
            // before the grid or the ref list is changed.
            if (!CommonValidate.AddMultiLocalBill(DRARELORList))
            {
                return false;
            }

            // The grid is reloaded from the local store, filtered by the codes just imported, so
            // it shows the stored records. MoveToLastRow then moves the view to the last of them.
            string[] billCodes = DRARELORList.Select(x => x.BILL_CODE).ToArray();
            SetGridDataSource(gridControl, GetLocalBillTable(billCodes));
            MoveToLastRow(billGridView);

            // The caller's list is replaced by the accepted rows, not added to.
            list = DRARELORList;
            return true;
        }
    }
}
