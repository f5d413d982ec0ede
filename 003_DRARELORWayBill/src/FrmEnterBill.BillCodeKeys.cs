/*
 * Handles Enter keys on a waybill entry form. When Enter is pressed in the bill-code box, the code
 * runs a fixed chain of rejections: invalid format, already saved locally, already on the server,
 * already signed. If the CodeCheck box is ticked and a shop order record exists for the code, its
 * receiver, sender, area, address and cash-on-delivery fields are copied into the form and focus
 * moves to CodeCheck. The EnterBillCodeText flag is set while that copy runs. The second handler
 * only moves focus and selection after the sender phone, depending on whether client lookup is
 * ticked.
 */
namespace DRARELOR.WayBill
{
    using DevExpress.Utils;
    using DotNet.Model;
    using DotNet.Utilities;
    using DotNet.WinForm;
    using System;
    using System.Collections;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using DRARELOR.WayBill.Model;
    using DRARELOR.WayBill.Utilities;

    /// <summary>
    /// 录单界面
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// 运单号码回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBillCodeKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Only the Enter key is handled; every other key returns at once.
                if (GetKeyCode(e) != Keys.Return)
                {
                    return;
                }
                // Enter is ignored while the save button is disabled, so no checks or autofill run
                // in that state.
                if (!IsBarItemEnabled(SaveBarButton))
                {
                    return;
                }
                string billCode = (string)TrimString(GetControlText(BillCodeEdit));
                // For an invalid code, ResetTimer is stopped before it is started again, so its
                // countdown restarts from this keystroke instead of continuing an earlier run.
                if (!ValidateBillCode(billCode))
                {
                    StopTimer(ResetTimer);
                    StartTimer(ResetTimer);
                    return;
                }
                // The rejection checks run in this order: local store, then server, then signed
                // status. Each failure shows a two-second tooltip, moves focus away and selects
                // the whole code, so the next scan or typing replaces it.
                if (HasLocalBill(TrimString(GetControlText(BillCodeEdit))))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(BillCodeEdit, null, "本地已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    FocusControl(StatusLabel2);
                    SelectAllText(BillCodeEdit);
                    return;
                }
                if (HasServerBill(TrimString(GetControlText(BillCodeEdit))))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(BillCodeEdit, null, "服务器已经存在此运单号码，请勿重复提交", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    FocusControl(StatusLabel2);
                    SelectAllText(BillCodeEdit);
                    return;
                }
                // IsSignBill receives this variable by ref and may fill it; only the boolean
                // result decides rejection here.
                string billCodeSign = null;
                if (SignBill.IsSignBill(billCode, ref billCodeSign))
                {
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(BillCodeEdit, null, "该运单已被签收，无法录单", ToolTipLocation.BottomLeft, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    FocusControl(StatusLabel2);
                    SelectAllText(BillCodeEdit);
                    return;
                }
                // If CodeCheck is unticked, a code that passed every check is simply accepted and
                // no record lookup or autofill happens.
                if (!IsCheckEditChecked(CodeCheck))
                {
                    return;
                }

                // The filter holds the looked-up record. Its Matches* predicates are used below to
                // search area tables by that record's province, city and county.
                BillRowFilter filter = new BillRowFilter();
                filter.tbBillEntity = (TAB_TAOBAO_BILLEntity)GetTaoBaoRecordByBillCode(billCode);
                decimal storeAmount = default(decimal);
                // No record found: the amount field is enabled only when IsStoreBillCode returns
                // true, and it is cleared either way. A tooltip then says no shop data came back,
                // and the focus route below is chosen from the checkboxes.
                if ((object)filter.tbBillEntity == null)
                {
                    SetControlEnabled(StorePriceEdit, CommonValidate.IsStoreBillCode(billCode, ref storeAmount));
                    SetControlText(StorePriceEdit, string.Empty);
                    DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(BillCodeEdit, null, "未带出淘宝信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    FocusControl(CodeCheck);
                    EnterBillCodeText = false;

                    // Once AutoFillCheck is ticked and a consignee name is already present, focus
                    // goes deeper into the form. With CodCheck ticked, it goes to the address when
                    // ReceiverNameText is empty, otherwise to payment. With ClientLookupCheck
                    // ticked, it goes to the phone with a lookup prompt. Otherwise it goes to the
                    // mobile.
                    if (IsCheckEditChecked(AutoFillCheck) && !IsEmptyString(GetControlText(SenderNameText)))
                    {
                        if (IsCheckEditChecked(CodCheck))
                        {
                            if (IsEmptyString(GetControlText(ReceiverNameText)))
                            {
                                FocusControl(SenderAddressEdit);
                            }
                            else
                            {
                                FocusControl(PaymentLabel);
                            }
                        }
                        else if (IsCheckEditChecked(ClientLookupCheck))
                        {
                            FocusControl(ConsigneePhoneLabel);
                            SelectAllText(ReceiverPhoneText);
                            DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(ReceiverPhoneText, null, "输入电话号码，回车带出收件人信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                        }
                        else
                        {
                            FocusControl(ConsigneeMobileLabel);
                            SelectAllText(ReceiverNameText);
                        }
                    }
                    else if (IsCheckEditChecked(ClientLookupCheck))
                    {
                        FocusControl(RequiredAreaLabel);
                        SelectAllText(SenderPhoneText);
                        DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(SenderPhoneText, null, "输入电话号码，回车带寄件人信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
                    }
                    else
                    {
                        FocusControl(ConsigneeNameLabel);
                        SelectAllText(SenderNameText);
                    }
                    return;
                }

                // EnterBillCodeText stays true while the form is reset and filled from the record,
                // and it is set back to false just before focus moves on.
                EnterBillCodeText = true;
                ResetForm(true, false);
                // The bill type is trimmed before it is compared with the two COD labels, so stray
                // spaces around the stored type do not stop the match.
                if (AreStringsEqual(TrimString(GetBillType(filter.tbBillEntity)), "淘宝COD")
                    || AreStringsEqual(TrimString(GetBillType(filter.tbBillEntity)), "拍拍COD"))
                {
                    decimal? goodsValue = filter.tbBillEntity.GOODS_VALUE;
                    // Only a present, positive goods value is accepted. For example, a null value
                    // reads as 0 and a value of 0 fails the test, so both show the message and
                    // stop. A value of 25.5 passes and fills the locked payment field.
                    if (!(IsGreaterThanDecimal(goodsValue.GetValueOrDefault(), default(decimal)) && goodsValue.HasValue))
                    {
                        ShowMessageBox(FormatTextWithArg("此单为淘宝/拍拍COD订单，但代收金额为{0}元，无法录入，请及时联系客户！", filter.tbBillEntity.GOODS_VALUE), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        EnterBillCodeText = false;
                        return;
                    }
                    SetControlText(GoodsPaymentText, filter.tbBillEntity.GOODS_VALUE.ToString());
                    SetControlEnabled(GoodsPaymentText, false);
                    // The payment box is disabled and tagged "COD", and the service type is set to
                    // the record's bill type. Because of that, the default applied further down
                    // does not overwrite it.
                    SetControlTag(GoodsPaymentText, "COD");
                    SetControlText(GoodsNameCombo, GetBillType(filter.tbBillEntity));
                }

                SetControlText(SenderNameText, IsEmptyString(GetReceiverName(filter.tbBillEntity)) ? "" : GetReceiverName(filter.tbBillEntity));
                // Mobile is preferred; when it is empty, the second phone number is used instead.
                SetControlText(SenderPhoneText, IsEmptyString(GetReceiverMobile(filter.tbBillEntity)) ? GetReceiverPhone2(filter.tbBillEntity) : GetReceiverMobile(filter.tbBillEntity));
                // The joined text is used only when province, city and county are all present;
                // otherwise the box is left empty so the lookup and the default below apply.
                SetControlText(SenderAreaLookUp, IsEmptyString(GetReceiverProvince(filter.tbBillEntity)) || IsEmptyString(GetReceiverCity(filter.tbBillEntity)) || IsEmptyString(GetReceiverCounty(filter.tbBillEntity)) ? "" : ConcatStringArray(new string[] { (string)GetReceiverProvince(filter.tbBillEntity), "-", (string)GetReceiverCity(filter.tbBillEntity), "-", (string)GetReceiverCounty(filter.tbBillEntity) }));
                // When the joined province-city-county text is empty, the area is looked up by
                // narrowing the table rows: province, then city, then county. It is filled only
                // when exactly one county row matches, so zero or several matches leave it empty.
                if (IsEmptyString(GetControlText(SenderAreaLookUp)))
                {
                    DataTable areaTable = GetLookUpDataSource(GetLookUpProperties(ReceiverAreaLookUp)) as DataTable;
                    if (areaTable != null)
                    {
                        // Every narrowing step uses a predicate from the filter, which compares
                        // each row with the record's stored area names.
                        DataRow[] provinceRows = ((IEnumerable)GetTableRows(areaTable)).Cast<DataRow>().Where(filter.MatchesProvince).ToArray();
                        if (provinceRows.Length != 0)
                        {
                            DataRow[] cityRows = provinceRows.Where(filter.MatchesCity).ToArray();
                            if (cityRows.Length != 0)
                            {
                                DataRow[] countyRows = cityRows.Where(filter.MatchesCounty).ToArray();
                                if (countyRows.Length == 1)
                                {
                                    SetControlText(SenderAreaLookUp, GetRowValue(countyRows[0], BaseAreaEntity.FieldFullName).ToString());
                                }
                            }
                        }
                    }
                }
                // If neither the record nor the table lookup produced an area, CachedValue is
                // used. The sender area below has no such fallback.
                if (IsEmptyString(GetControlText(SenderAreaLookUp)))
                {
                    SetControlText(SenderAreaLookUp, CachedValue);
                }

                string receiverAddress = (string)GetFilteredText(GetReceiverAddress(filter.tbBillEntity));
                // The address is filtered and then cut to at most 50 characters. For example, a
                // 60-character address keeps only characters 0 to 49.
                SetControlText(SenderAddressEdit, GetStringLength(receiverAddress) > 50 ? SubstringRange(receiverAddress, 0, 50) : receiverAddress);
                SetControlText(ReceiverNameText, IsEmptyString(GetSenderName(filter.tbBillEntity)) ? "" : GetSenderName(filter.tbBillEntity));
                // Sender mobile is preferred over the second sender phone, the same rule as for
                // the receiver.
                SetControlText(ReceiverPhoneText, IsEmptyString(GetSenderMobile(filter.tbBillEntity)) ? GetSenderPhone2(filter.tbBillEntity) : GetSenderMobile(filter.tbBillEntity));
                SetControlText(ReceiverAreaLookUp, IsEmptyString(GetSenderProvince(filter.tbBillEntity)) || IsEmptyString(GetSenderCity(filter.tbBillEntity)) || IsEmptyString(GetSenderCounty(filter.tbBillEntity)) ? "" : ConcatStringArray(new string[] { (string)GetSenderProvince(filter.tbBillEntity), "-", (string)GetSenderCity(filter.tbBillEntity), "-", (string)GetSenderCounty(filter.tbBillEntity) }));
                // The sender area is resolved like the receiver area, using the Send* predicates,
                // and is set only on a single county match.
                if (IsEmptyString(GetControlText(ReceiverAreaLookUp)))
                {
                    DataTable sendAreaTable = GetLookUpDataSource(GetLookUpProperties(ReceiverAreaLookUp)) as DataTable;
                    if (sendAreaTable != null)
                    {
                        DataRow[] sendProvinceRows = ((IEnumerable)GetTableRows(sendAreaTable)).Cast<DataRow>().Where(filter.MatchesSendProvince).ToArray();
                        if (sendProvinceRows.Length != 0)
                        {
                            DataRow[] sendCityRows = sendProvinceRows.Where(filter.MatchesSendCity).ToArray();
                            if (sendCityRows.Length != 0)
                            {
                                DataRow[] sendCountyRows = sendCityRows.Where(filter.MatchesSendCounty).ToArray();
                                if (sendCountyRows.Length == 1)
                                {
                                    SetControlText(ReceiverAreaLookUp, GetRowValue(sendCountyRows[0], BaseAreaEntity.FieldFullName).ToString());
                                }
                            }
                        }
                    }
                }

                string senderAddress = (string)GetFilteredText(GetSenderAddress(filter.tbBillEntity));
                SetControlText(ReceiverAddressText, GetStringLength(senderAddress) > 50 ? SubstringRange(senderAddress, 0, 50) : senderAddress);
                if (IsEmptyString(TrimString(GetControlText(GoodsNameCombo))))
                {
                    SetControlText(GoodsNameCombo, BillAppMessage.TaoBaoGoodsType);
                }
                // Called directly with null event args, so the logic tied to service type runs for
                // the value just filled in.
                OnServiceTypeChanged(this, null);
                // As in the no-record path, the amount field's enabled state comes from
                // IsStoreBillCode and its text is cleared.
                SetControlEnabled(StorePriceEdit, CommonValidate.IsStoreBillCode(billCode, ref storeAmount));
                SetControlText(StorePriceEdit, string.Empty);
                EnterBillCodeText = false;
                FocusControl(CodeCheck);
            }
            catch (Exception ex)
            {
                // Any exception in the whole handler goes to ProcessFormException along with the
                // user id, so a failure during the fill is reported and the form stays open.
                ProcessFormException(this, ex, GetBillProjectManagerUserId());
            }
        }

        /// <summary>
        /// 寄件人电话回车事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSenderPhoneKeyDown(object sender, KeyEventArgs e)
        {
            if (GetKeyCode(e) != Keys.Return)
            {
                return;
            }
            // Without client lookup, Enter moves focus to the sender-area part of the form and
            // selects SenderPhoneText.
            if (!IsCheckEditChecked(ClientLookupCheck))
            {
                FocusControl(RequiredAreaLabel);
                SelectAllText(SenderPhoneText);
                return;
            }
            // When SenderPhoneText already holds text, focus moves on and the area text is selected
            // for overwriting. When it is empty, focus goes back to it with a prompt to enter a
            // phone number.
            if (!IsEmptyString(GetControlText(SenderPhoneText)))
            {
                FocusControl(SenderPhoneLabel);
                SelectAllText(SenderAreaLookUp);
                return;
            }
            FocusControl(RequiredAreaLabel);
            SelectAllText(SenderPhoneText);
            DRARELOR.WayBill.WinFormUtil.TooltipHelper.ShowTip(SenderPhoneText, null, "输入电话号码，回车带出寄件人信息", ToolTipLocation.BottomCenter, ToolTipType.Standard, 2000, true, ToolTipIconType.None, null, 0);
        }
    }
}
