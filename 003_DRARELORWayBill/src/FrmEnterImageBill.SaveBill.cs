/*
 * Turns the typed waybill fields into a bill record, a message record and optional sub-bill
 * records, and either inserts them locally or updates an existing local bill. The tag on
 * billCodeEdit decides which path runs, and a local existence check blocks duplicate inserts or
 * updates of missing bills. After a save, the form clears itself, moves currentIndex to the next
 * image row by its RN value and refreshes the counter labels; once the last row is done it calls
 * the submit handler. A single-select user dialog fills takeManEdit, whose text and tag
 * later become the take-man fields of the bill.
 */
#pragma warning disable 1591

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;

namespace DRARELOR.WayBill
{
    public partial class FrmEnterImageBill : BaseForm
    {
        /// <summary>
        /// Saves the bill on screen, then advances to the next image row. It does nothing when the
        /// row table is null or empty, or when form validation fails. Every path that enters the
        /// try block, including early returns and exceptions, passes through the finally block,
        /// which re-enables the panels and refreshes the progress label.
        /// </summary>
        private void SaveEnteredBill()
        {
            if (billTable == null)
            {
                return;
            }
            if (GetCollectionCount(GetTableRows(billTable)) == 0)
            {
                return;
            }
            if (!ValidateBillForm())
            {
                return;
            }

            // A phone counts as matched when its trimmed text fits the part of the control's tag
            // before the first '~'. Both tags must be non-null here, because ToString on a null
            // tag throws before the try block can catch it.
            bool senderPhoneMatched = MatchesPattern(TrimText(GetControlText(sendPhoneEdit)), ((string[])SplitText(GetControlTag(sendPhoneEdit).ToString(), new char[] { '~' }))[0]);
            bool receiverPhoneMatched = MatchesPattern(TrimText(GetControlText(receivePhoneEdit)), ((string[])SplitText(GetControlTag(receivePhoneEdit).ToString(), new char[] { '~' }))[0]);
            // Area texts must have at least three '-' separated parts, for example "A-B-C", or the
            // indexing at [2] below throws IndexOutOfRangeException.
            string[] sendAreas = (string[])SplitText(TrimText(GetControlText(sendAreaLookUp)), new char[] { '-' });
            string[] receiveAreas = (string[])SplitText(TrimText(GetControlText(receiveRegionLookup)), new char[] { '-' });

            DRARELOR_BILLEntityExtend bill = new DRARELOR_BILLEntityExtend();
            SetBillCode(bill, SanitizeForSql(TrimText(GetControlText(billCodeEdit))));
            SetSendDate(bill, ParseDateTime(TrimText(GetControlText(sendDateEdit))));
            SetSendSite(bill, GetCompanyName(GetCurrentUser()));
            SetSendSiteId(bill, ConvertToDecimal(GetCompanyId(GetCurrentUser())));
            SetSendProvince(bill, sendAreas[0]);
            SetSendProvinceId(bill, CommonValidate.GetAreaId(sendAreas[0], null));
            SetSendCity(bill, sendAreas[1]);
            SetSendCityId(bill, CommonValidate.GetAreaId(sendAreas[1], null));
            SetSendCounty(bill, sendAreas[2]);
            SetSendCountyId(bill, CommonValidate.GetAreaId(sendAreas[2], null));
            SetSendMan(bill, TrimText(GetControlText(senderNameEdit)));
            SetSendPhone(bill, TrimText(GetControlText(sendPhoneEdit)));
            SetLoadDeparture(bill, TrimText(GetControlText(addressEdit)));
            // The address is the area text with dashes removed, followed by the address text cut
            // to at most 50 characters. For example, "A-B-C" with a 60-character address gives
            // "ABC" plus the first 50 characters.
            SetSendAddress(bill, ConcatStrings(ReplaceText(TrimText(GetControlText(sendAreaLookUp)), "-", ""), GetStringLength(TrimText(GetControlText(addressEdit))) > 50 ? SubstringText(TrimText(GetControlText(addressEdit)), 0, 50) : TrimText(GetControlText(addressEdit))));
            SetLoadDestination(bill, TrimText(GetControlText(loadDestinationEdit)));
            SetReceiveProvince(bill, receiveAreas[0]);
            SetReceiveProvinceId(bill, CommonValidate.GetAreaId(receiveAreas[0], null));
            SetReceiveCity(bill, receiveAreas[1]);
            SetReceiveCityId(bill, CommonValidate.GetAreaId(receiveAreas[1], null));
            SetReceiveCounty(bill, receiveAreas[2]);
            SetReceiveCountyId(bill, CommonValidate.GetAreaId(receiveAreas[2], null));
            SetReceiveMan(bill, TrimText(GetControlText(receiveManEdit)));
            SetReceivePhone(bill, TrimText(GetControlText(receivePhoneEdit)));
            SetReceiveAddress(bill, ConcatStrings(ReplaceText(TrimText(GetControlText(receiveRegionLookup)), "-", ""), GetStringLength(TrimText(GetControlText(loadDestinationEdit))) > 50 ? SubstringText(TrimText(GetControlText(loadDestinationEdit)), 0, 50) : TrimText(GetControlText(loadDestinationEdit))));
            // Empty amount fields become zero instead of being passed to ConvertToDecimal. The
            // same pattern is used for the goods payment, weight, fee and store price.
            bill.TOPAYMENT = new decimal?(IsNullOrEmptyText(TrimText(GetControlText(freightCollectEdit))) ? decimal.Zero : ConvertToDecimal(TrimText(GetControlText(freightCollectEdit))));
            bill.GOODS_PAYMENT = new decimal?(IsNullOrEmptyText(TrimText(GetControlText(codAmountEdit))) ? decimal.Zero : ConvertToDecimal(TrimText(GetControlText(codAmountEdit))));
            SetGoodsName(bill, TrimText(GetControlText(goodsNameCombo)));
            bill.FEE_WEIGHT = new decimal?(IsNullOrEmptyText(TrimText(GetControlText(feeWeightEdit))) ? decimal.Zero : ConvertToDecimal(TrimText(GetControlText(feeWeightEdit))));
            bill.TRAN_FEE = new decimal?(IsNullOrEmptyText(TrimText(GetControlText(freightEdit))) ? decimal.Zero : ConvertToDecimal(TrimText(GetControlText(freightEdit))));
            // The return-bill flag is 1 only when a return bill code was typed.
            bill.BL_RETURN_BILL = new decimal?(ConvertIntToDecimal(GetStringLength(TrimText(GetControlText(returnBillCodeEdit))) > 0 ? 1 : 0));
            SetReturnBillCode(bill, TrimText(GetControlText(returnBillCodeEdit)));
            SetTakeMan(bill, IsNullOrEmptyText(TrimText(GetControlText(takeManEdit))) ? "" : TrimText(GetControlText(takeManEdit)));
            SetTakeManCode(bill, (GetControlTag(takeManEdit) == null) ? "" : GetControlTag(takeManEdit).ToString());
            // The message flag is 1 only when both the sender and the receiver phone matched their
            // patterns.
            bill.BL_MESSAGE = new decimal?(ConvertIntToDecimal(senderPhoneMatched & receiverPhoneMatched ? 1 : 0));
            SetCustomer(bill, TrimText(GetControlText(customerCodeEdit)));
            bill.STORE_PRICE = new decimal?(IsNullOrEmptyText(TrimText(GetControlText(storePriceEdit))) ? decimal.Zero : ConvertToDecimal(TrimText(GetControlText(storePriceEdit))));
            // The store-price flag records whether an amount was entered at all, so an entered "0"
            // still sets it to 1.
            bill.BL_STORE_PRICE = new decimal?(ConvertIntToDecimal(IsNullOrEmptyText(TrimText(GetControlText(storePriceEdit))) ? 0 : 1));
            // When the text is empty after underscores are removed, the count defaults to 1.
            // Otherwise the untrimmed-of-underscores text is converted.
            bill.INER_NUM = new decimal?(IsNullOrEmptyText(ReplaceText(TrimText(GetControlText(pieceCountEdit)), "_", string.Empty)) ? decimal.One : ConvertToDecimal(TrimText(GetControlText(pieceCountEdit))));
            SetRemark(bill, TrimText(GetControlText(remarkEdit)));
            SetCreateUserName(bill, GetUserName(GetCurrentUser()));
            SetCreateUserNameId(bill, ConvertToDecimal(GetUserId(GetCurrentUser())));
            SetCreateSite(bill, GetCompanyCode(GetCurrentUser()));
            SetCreateSiteId(bill, ConvertToDecimal(GetCompanyId(GetCurrentUser())));
            SetCreateOn(bill, GetNow());
            // This must follow the customer, TOPAYMENT and GOODS_PAYMENT assignments, because the
            // payment type is derived from those three values.
            SetPaymentType(bill, CommonValidate.BackPayMentType((string)GetCustomer(bill), bill.TOPAYMENT, bill.GOODS_PAYMENT));

            DRARELOR_BILL_MESSAGEEntity billMessage = new DRARELOR_BILL_MESSAGEEntity();
            SetMessageBillCode(billMessage, SanitizeForSql(TrimText(GetControlText(billCodeEdit))));
            SetMessageCreateUserName(billMessage, GetUserName(GetCurrentUser()));
            SetBillMessageCreateSite(billMessage, GetCompanyName(GetCurrentUser()));
            SetBillMessageCreateOn(billMessage, GetNow());
            // Check-box choices are stored only for a matched phone. An unmatched phone always
            // stores 0, whatever the box shows.
            if (senderPhoneMatched)
            {
                billMessage.SEND_SIGN_TYPE = new decimal?(ConvertIntToDecimal(IsChecked(firstCheck) ? 1 : 0));
            }
            else
            {
                billMessage.SEND_SIGN_TYPE = new decimal?(decimal.Zero);
            }
            if (receiverPhoneMatched)
            {
                billMessage.DISP_RECEIVE_TYPE = new decimal?(ConvertIntToDecimal(IsChecked(ReceiverCheckEdit) ? 1 : 0));
                billMessage.DISP_DISPA_TYPE = new decimal?(ConvertIntToDecimal(IsChecked(SenderCheckEdit) ? 1 : 0));
            }
            else
            {
                billMessage.DISP_RECEIVE_TYPE = new decimal?(decimal.Zero);
                billMessage.DISP_DISPA_TYPE = new decimal?(decimal.Zero);
            }

            List<DRARELOR_BILL_SUBEntity> subBills = new List<DRARELOR_BILL_SUBEntity>();
            // Sub-bills are built only when the search edit has a tag and its text is not "0". The
            // tag holds '/'-separated codes, and each code becomes one entity through
            // BuildBillSub.
            if (GetControlTag(pieceCountEdit) != null && IsDifferentString(GetControlText(pieceCountEdit), "0"))
            {
                string[] subBillCodes = (string[])SplitText(GetControlTag(pieceCountEdit).ToString(), new char[] { '/' });
                subBills.AddRange(subBillCodes.Select<string, DRARELOR_BILL_SUBEntity>(BuildBillSub));
            }

            try
            {
                bool succeeded;
                // The local existence check decides which path is allowed: an update needs an
                // existing local bill, and an insert must not find one.
                bool existsLocal = HasLocalBill(GetBillCode(bill));
                // A non-null tag on billCodeEdit selects the update path. A null tag selects the
                // insert path.
                if (GetControlTag(billCodeEdit) != null)
                {
                    if (existsLocal)
                    {
                        // The && operator skips the message update when the bill update fails.
                        // When sub-bills exist, the sub-bill update result is combined with the
                        // earlier success value.
                        succeeded = UpdateBillRecord(bill) && UpdateBillMessageRecord(billMessage);
                        if (subBills.Any())
                        {
                            succeeded = succeeded && CommonValidate.UpdateSubBill(subBills);
                        }
                    }
                    else
                    {
                        // Reports that the bill code has no local record and leaves without
                        // saving. The finally block still runs.
                        ShowMessage(FormatWithArg("本地不存在{0}运单号记录", GetBillCode(bill)), AppMessage.MSG0000);
                        return;
                    }
                }
                else
                {
                    if (existsLocal)
                    {
                        // Refuses a second entry for a bill code that already exists locally.
                        ShowMessage(FormatWithArg("本地已存在{0}运单号记录，不允许重复录单", GetBillCode(bill)), AppMessage.MSG0000);
                        return;
                    }
                    // A new bill, its message and its sub-bills are added together in one call.
                    succeeded = CommonValidate.AddLocalBill(bill, billMessage, subBills);
                }

                if (succeeded)
                {
                    // Entries with a customer keep more of the form for the next entry and start
                    // at receiveManEdit. Entries without a customer clear fully, refill from the
                    // bill code and the sign check box, and start at senderNameEdit.
                    if (!IsNullOrEmptyText(GetCustomer(bill)))
                    {
                        ClearInputs(false);
                        FocusControl(receiveManEdit);
                    }
                    else
                    {
                        ClearInputs(true);
                        FillFromTaobaoBill((string)GetControlText(billCodeEdit), IsChecked(includeSignCheck));
                        FocusControl(senderNameEdit);
                    }

                    // currentIndex counts the rows already handled. The next row to load has RN
                    // equal to currentIndex + 1.
                    currentIndex++;
                    int o;
                    // All rows are done. For example, with 10 rows and currentIndex 10, the labels
                    // receive "10", "0", "10" and "10", and the submit handler runs with null
                    // event arguments.
                    if (currentIndex >= GetCollectionCount(GetTableRows(billTable)))
                    {
                        string epe = currentIndex.ToString((IFormatProvider)GetInvariantCulture());
                        string epf = "0";
                        string epg = currentIndex.ToString((IFormatProvider)GetInvariantCulture());
                        o = GetCollectionCount(GetTableRows(billTable));
                        UpdateCountLabels(epe, epf, epg, o.ToString());
                        SetControlEnabled(hintLabel, true);
                        SetControlEnabled(hintLabel2, false);
                        OnSubmitClick(this, null);
                    }
                    else
                    {
                        SetControlEnabled(hintLabel, true);
                        SetControlEnabled(hintLabel2, true);
                        // 查询下一条
                        if (currentIndex < GetCollectionCount(GetTableRows(billTable)))
                        {
                            int nextRn = currentIndex;
                            nextRn++;
                            // Rows are found by their RN column value, not by their position in
                            // the table. For example, after saving row 3, currentIndex becomes 3
                            // and the row with RN 4 is searched.
                            DataRow[] nextRows = ((IEnumerable)GetTableRows(billTable)).Cast<DataRow>().Where(dr => dr["RN"].ToInt() == nextRn).ToArray();
                            // With no row for that RN, the entered count is set to currentIndex -
                            // 1 and the remaining count to total - currentIndex + 1, and the
                            // method returns. For example, with 10 rows and currentIndex 3, the
                            // labels show 2 and 8.
                            if (nextRows.Length == 0)
                            {
                                o = currentIndex - 1;
                                SetControlText(enteredCountLabel, o.ToString((IFormatProvider)GetInvariantCulture()));
                                o = GetCollectionCount(GetTableRows(billTable)) - currentIndex + 1;
                                SetControlText(imageDateLabel, o.ToString((IFormatProvider)GetInvariantCulture()));
                                return;
                            }
                            // The second argument of LoadBillData tells whether the next bill
                            // already exists locally. The counters are updated only for a bill not
                            // yet saved.
                            if (HasLocalBill(ReadDataRowValue(nextRows[0], "BILL_CODE").ToString()))
                            {
                                LoadBillData(nextRows[0], true);
                            }
                            else
                            {
                                LoadBillData(nextRows[0], false);
                                // For example, with nextRn 4, 10 rows and currentIndex 3, the
                                // entered count shows 3 and the remaining count shows 7.
                                o = nextRn - 1;
                                SetControlText(enteredCountLabel, o.ToString((IFormatProvider)GetInvariantCulture()));
                                o = GetCollectionCount(GetTableRows(billTable)) - currentIndex;
                                SetControlText(imageDateLabel, o.ToString((IFormatProvider)GetInvariantCulture()));
                            }
                        }

                        if (currentIndex > GetCollectionCount(GetTableRows(billTable)))
                        {
                            currentIndex = GetCollectionCount(GetTableRows(billTable));
                            DataRow[] lastRows = ((IEnumerable)GetTableRows(billTable)).Cast<DataRow>().Where(dr => dr["RN"].ToInt() == currentIndex).ToArray();
                            if (lastRows.Length != 0)
                            {
                                LoadBillData(lastRows[0], true);
                            }
                            o = GetCollectionCount(GetTableRows(billTable));
                            SetControlText(enteredCountLabel, o.ToString((IFormatProvider)GetInvariantCulture()));
                            o = GetCollectionCount(GetTableRows(billTable)) - currentIndex;
                            SetControlText(imageDateLabel, o.ToString((IFormatProvider)GetInvariantCulture()));
                            if (AreStringsEqual(GetControlText(imageDateLabel), "0"))
                            {
                                ClearInputs(true);
                                ShowMessage("已全部录单完成，请提交服务器", AppMessage.MSG0000);
                            }
                        }
                        if (currentIndex == GetCollectionCount(GetTableRows(billTable)))
                        {
                            SetControlEnabled(hintLabel, true);
                            SetControlEnabled(hintLabel2, false);
                        }

                        // Resets the sender area lookup to its default text for the next entry.
                        SetControlText(sendAreaLookUp, DefaultLookupText);
                    }
                }
                else
                {
                    // A false result from the add or update calls is reported without advancing
                    // any further.
                    ShowMessage("录单失败", AppMessage.MSG0000);
                }

                return;
            }
            catch (Exception ex)
            {
                // Errors are shown, logged and handed to the form's exception handler together
                // with the project manager's user id.
                ShowMessage("录单失败，存在错误信息", AppMessage.MSG0000);
                LogException(ex);
                ProcessFormException(this, ex, GetProjectManagerUserId());
                return;
            }
            finally
            {
                // Re-enables the input panels whatever the outcome, including the early returns
                // inside the try block.
                SetControlEnabled(bottomPanel, true);
                SetControlEnabled(checkGroup, true);
                // The progress label shows the next row number over the total, for example
                // currentIndex 3 of 10 rows gives "4/10". When currentIndex reaches the total, x
                // exceeds it and the label keeps its last value.
                int x = currentIndex + 1;
                if (x <= GetCollectionCount(GetTableRows(billTable)))
                {
                    SetControlText(progressLabel, FormatTextThreeArgs("{0}/{1}", x, GetCollectionCount(GetTableRows(billTable))));
                }
            }
        }

        /// <summary>
        /// Handles the receiver picker buttons by their tag, compared case-insensitively. "Select"
        /// opens the user dialog scoped to the current company code, and "Delete" clears both the
        /// text and the tag. A null tag or any other tag is ignored.
        /// </summary>
        private void OnUserGridButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (GetButtonTag(GetPressedButton(e)) == null)
            {
                return;
            }
            if (CompareStrings(GetButtonTag(GetPressedButton(e)).ToString(), "Select", StringComparison.OrdinalIgnoreCase))
            {
                ShowUserSelect(null, (string)GetCompanyCode(GetCurrentUser()), null);
            }
            else if (CompareStrings(GetButtonTag(GetPressedButton(e)).ToString(), "Delete", StringComparison.OrdinalIgnoreCase))
            {
                SetControlText(takeManEdit, string.Empty);
                SetControlTag(takeManEdit, null);
            }
        }

        /// <summary>
        /// Shows the cached user-selection form for picking exactly one user, with no empty choice
        /// and no company selection. The permission code is always the current user's company code.
        /// Cancelling returns Cancel and leaves the receiver edit unchanged.
        /// </summary>
        public DialogResult ShowUserSelect(string[] userIds, string organizeId, string roleId)
        {
            FrmUserSelect userSelect = (FrmUserSelect)GetCachedForm(GetCacheManagerInstance(), "FrmUserSelect", "DotNet.WinForm");
            SetUserSelectAllowNull(userSelect, false);
            SetUserSelectAllowCompanySelect(userSelect, false);
            SetUserSelectMultiSelect(userSelect, false);
            SetUserSelectUserIds(userSelect, userIds);
            SetUserSelectOrganizeId(userSelect, organizeId);
            SetUserSelectRoleId(userSelect, roleId);
            SetUserSelectPermissionCode(userSelect, GetCompanyCode(GetCurrentUser()));
            if (ShowFormDialog2(userSelect) != DialogResult.OK)
            {
                return DialogResult.Cancel;
            }
            // The chosen user's full name becomes the visible text, and the user's code goes into
            // the tag, which SaveEnteredBill stores as the take-man code.
            SetControlText(takeManEdit, GetUserSelectFullName(userSelect));
            SetControlTag(takeManEdit, GetUserSelectCode(userSelect));
            InvokeSetControlState(this);
            return DialogResult.OK;
        }
    }
}

#pragma warning restore 1591
