/*
 * Turns a typed waybill number or a focused grid row into the state of the entry form.
 * ValidateBillCode checks the number in a fixed order: empty, illegal, then bag number. It then
 * sorts the number into a type: store, goods payment, freight collect, online mall or electronic,
 * or plain. Each type decides which of StorePriceEdit, GoodsPaymentText, ToPaymentEdit and DetailsGroup stay
 * enabled, and which are cleared or tagged. LoadBillFromGrid copies every column of the focused
 * BillGridView row into a new bill entity, fills the form from it, and then resets enabling
 * through CommonValidate.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.WinForm;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.WinFormUtil;
using DevExpress.XtraBars;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Views.Grid;
using ICSharpCode.SharpZipLib.Zip;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Brush = System.Drawing.Brush;
using Brushes = System.Drawing.Brushes;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
 
namespace DRARELOR.WayBill
{
    /// <summary>
    /// 运单录入
    /// </summary>
    public partial class FrmEnterBill : BaseForm
    {
        /// <summary>
        /// Reads each column of the focused row, converts the amount columns to decimal, and builds
        /// a bill entity. That entity carries a message entity for the sign and dispatch types and
        /// is handed to FillForm.
        /// </summary>
        private void LoadBillFromGrid()
        {
            // With no focused row the method returns at once, and the form keeps whatever it
            // showed before.
            if (GetFocusedRow(this.BillGridView) == null)
            {
                return;
            }

            // ORDER_TYPE is kept as an object and converted later with ToDecimal, as STORE_PRICE
            // is below. The other columns go through ToString and ConvertToDecimal instead.
            object orderType = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldORDER_TYPE);
            string strSendMan = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldSEND_MAN).ToString();
            string strBillCode = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldBILL_CODE).ToString();
            string strSendPhone = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldSEND_PHONE).ToString();
            string strSendProvince = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldSEND_PROVINCE).ToString();
            string strSendCity = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldSEND_CITY).ToString();
            string strSendCounty = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldSEND_COUNTY).ToString();
            string strSendDate = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldSEND_DATE).ToString();
            string strReceiveProvince = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE).ToString();
            string strReceiveCity = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldRECEIVE_CITY).ToString();
            string strReceiveCounty = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldRECEIVE_COUNTY).ToString();
            string strReceivePhone = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldRECEIVE_PHONE).ToString();
            string strReceiveMan = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldRECEIVE_MAN).ToString();
            string strFeeWeight = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldFEE_WEIGHT).ToString();
            string strGoodsName = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldGOODS_NAME).ToString();
            string strLoadDestination = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldLOAD_DESTINATION).ToString();
            string strLoadDeparture = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldLOAD_DEPARTURE).ToString();
            string strTranFee = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldTRAN_FEE).ToString();
            string strGoodsPayment = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldGOODS_PAYMENT).ToString();
            // A blank goods payment is replaced with "0" before conversion, and TOPAYMENT gets the
            // same treatment just below.
            if (string.IsNullOrEmpty(strGoodsPayment))
            {
                strGoodsPayment = "0";
            }
            string strTopayment = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldTOPAYMENT).ToString();
            if (string.IsNullOrEmpty(strTopayment))
            {
                strTopayment = "0";
            }

            string strReturnBillCode = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldRETURN_BILL_CODE).ToString();
            string strTakeMan = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldTAKE_MAN).ToString();
            object storePrice = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldSTORE_PRICE);
            string strRemark = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldREMARK).ToString();
            // These three type columns are looked up by DRARELOR_BILL_MESSAGEEntity field names, so
            // the grid row must carry those columns as well as the bill columns.
            string strSendSignType = GetFocusedCellValue(this.BillGridView, DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE).ToString();            
            string strDispReceiveType = GetFocusedCellValue(this.BillGridView, DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE).ToString();
            string strDispDispaType = GetFocusedCellValue(this.BillGridView, DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE).ToString();
            string strInerNum = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldINER_NUM).ToString();
            string strIsCod = GetFocusedCellValue(this.BillGridView, DRARELOR_BILLEntity.FieldISCOD).ToString();
            // The three type strings become decimals on a separate message entity, which is
            // attached to the bill through SetDrarelorBillMessage.
            DRARELOR_BILL_MESSAGEEntity messageEntity = new DRARELOR_BILL_MESSAGEEntity
            {
                SEND_SIGN_TYPE = ConvertToDecimal(strSendSignType),
                DISP_RECEIVE_TYPE = ConvertToDecimal(strDispReceiveType),
                DISP_DISPA_TYPE = ConvertToDecimal(strDispDispaType)
            };
            // The braces after this statement form a plain block, not an object initializer. The
            // setters below run one after another on the same entity.
            DRARELOR_BILLEntityExtend entity = new DRARELOR_BILLEntityExtend();
            {
                SetBillCode(entity, strBillCode);
                SetSendDate(entity, ParseDateTime2(strSendDate));
                SetSendMan(entity, strSendMan);
                SetSendPhone(entity, strSendPhone);
                SetSendProvince(entity, strSendProvince);
                SetSendCity(entity, strSendCity);
                SetSendCounty(entity, strSendCounty);
                SetLoadDeparture(entity, strLoadDeparture);
                // Only the receiver name is passed through TrimString. The other text columns are
                // stored exactly as the grid returns them.
                SetReceiveMan(entity, TrimString(strReceiveMan));
                SetReceivePhone(entity, strReceivePhone);
                SetReceiveProvince(entity, strReceiveProvince);
                SetReceiveCity(entity, strReceiveCity);
                SetReceiveCounty(entity, strReceiveCounty);
                SetLoadDestination(entity, strLoadDestination);
                SetGoodsName(entity, strGoodsName);
                entity.FEE_WEIGHT = ConvertToDecimal(strFeeWeight);
                entity.TRAN_FEE = ConvertToDecimal(strTranFee);
                entity.GOODS_PAYMENT = ConvertToDecimal(strGoodsPayment);//代收货款
                entity.TOPAYMENT = ConvertToDecimal(strTopayment);
                SetReturnBillCode(entity, strReturnBillCode);
                SetTakeMan(entity, strTakeMan);
                SetRemark(entity, strRemark);//备注
                SetDrarelorBillMessage(entity, messageEntity);
                entity.STORE_PRICE = ToDecimal(storePrice);
                entity.INER_NUM = ConvertToDecimal(strInerNum);
                // ISCOD is parsed with ToInt, not ConvertToDecimal, and then handed to SetCodFlag.
                SetCodFlag(entity, ToInt(strIsCod));
                entity.ORDER_TYPE = ToDecimal(orderType);
            };

            // CommonValidate.InitEnable is called with both flags false, only after FillForm has
            // placed the loaded values on the form.
            FillForm(entity);
            CommonValidate.InitEnable(this, false, false);
        }

        /// <summary>
        /// 检查页面数据
        /// </summary>
        /// <returns></returns>
        private bool ValidateBillCode(string billCode)
        {
            // Returns false without any check or control change while the save button is disabled.
            // Otherwise it returns false at the first failed check. Each number type returns true
            // after adjusting its fields, and control falls through to the next type.
            if (!IsBarItemEnabled(SaveBarButton))
            {
                return false;
            }

            // An empty number shows a tooltip under BillCodeEdit for 2000 ms and stops the check.
            if (GetStringLength(billCode) <= 0)
            {              
                TooltipHelper.ShowTip(BillCodeEdit, null, "请输入运单号", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                return false;
            }

            // IsStoreBillCode fills this value through ref, and the store branch copies it into
            // the Tag of StorePriceEdit.
            decimal decBillDate = 0m;
            // Electronic numbers are checked with IsElectronicBillInternal, and all other numbers
            // with IsBillCodeValid. On failure EnterBillCodeText is cleared, focus moves to
            // StatusLabel2, and the number is selected so the next keystrokes replace it.
            if (IsElectronicBill(billCode))
            {
                if (!IsElectronicBillInternal(billCode))
                {
                    EnterBillCodeText = false;
                    FocusControl(StatusLabel2);
                    SelectAllText(BillCodeEdit);
                    TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法电子面单单号，请举报至021-55550100，有奖励，不举报会被处罚哦！", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                    return false;
                }
            }
            else if (!IsBillCodeValid(billCode))
            {
                EnterBillCodeText = false;
                FocusControl(StatusLabel2);
                SelectAllText(BillCodeEdit);
                TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法单号，请举报至021-55550100，有奖励，不举报会被处罚哦！", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                return false;
            }

            // Bag numbers are refused only after they have passed the legality check.
            if (IsBagBillCode(billCode))
            {
                TooltipHelper.ShowTip(BillCodeEdit, null, "包号不用录单，请重新填写", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                return false;
            }

            // A store number enables StorePriceEdit. If DetailsGroup is enabled, it is disabled and
            // AgreeCheckEdit is checked. The next two branches repeat this pattern.
            if (CommonValidate.IsStoreBillCode(billCode, ref decBillDate))
            {
                SetControlEnabled(StorePriceEdit, true);
                SetControlTag(StorePriceEdit, decBillDate);
                if (IsControlEnabled(DetailsGroup))
                {
                    SetControlEnabled(DetailsGroup, false);
                    SetCheckEditChecked(AgreeCheckEdit, true);
                }
                return true;
            }

            // Every type after the store check leaves StorePriceEdit disabled.
            SetControlEnabled(StorePriceEdit, false);
            // A number counts as goods payment when IsGoodsPaymentBill says so, or when it has 12
            // characters starting "010". For example, "010123456789" has length 12 and
            // SubstringRange over 0 to 3 gives "010". ToPaymentEdit is then cleared and disabled.
            if (IsGoodsPaymentBill(billCode) || (GetStringLength(billCode) == 12 && AreStringsEqual(SubstringRange(billCode, 0, 3), "010")))
            {
                SetControlEnabled(GoodsPaymentText, true);
                SetControlEnabled(ToPaymentEdit, false);
                SetControlText(ToPaymentEdit, string.Empty);
                if (IsControlEnabled(DetailsGroup))
                {
                    SetControlEnabled(DetailsGroup, false);
                    SetCheckEditChecked(AgreeCheckEdit, true);
                }
                return true;
            }

            // GoodsPaymentText is cleared and disabled for every type from here on, unless the
            // mall branch enables it again.
            SetControlText(GoodsPaymentText, string.Empty);
            SetControlEnabled(GoodsPaymentText, false);
            // A freight collect number enables only ToPaymentEdit. The disable-and-clear of
            // GoodsPaymentText in this branch repeats what was done just above.
            if (IsFreightCollectBillCode(billCode))
            {
                SetControlEnabled(ToPaymentEdit, true);
                SetControlEnabled(GoodsPaymentText, false);
                SetControlText(GoodsPaymentText, string.Empty);
                if (IsControlEnabled(DetailsGroup))
                {
                    SetControlEnabled(DetailsGroup, false);
                    SetCheckEditChecked(AgreeCheckEdit, true);
                }
                return true;
            }

            // ToPaymentEdit is cleared and disabled before the mall and electronic test.
            SetControlText(ToPaymentEdit, string.Empty);
            SetControlEnabled(ToPaymentEdit, false);
            // Online mall and electronic numbers enable both GoodsPaymentText and ToPaymentEdit and tag
            // them with 10000 and 5000. DetailsGroup and AgreeCheckEdit are left as they were.
            if (IsOnlineMallBillCode(billCode) || IsElectronicBill(billCode))
            {
                SetControlEnabled(GoodsPaymentText, true);
                SetControlEnabled(ToPaymentEdit, true);
                SetControlTag(ToPaymentEdit, 5000);
                SetControlTag(GoodsPaymentText, 10000);
                return true;
            }

            // Resetting both tags to null keeps the 5000 and 10000 set for a previous mall number
            // from carrying over to this one.
            SetControlEnabled(GoodsPaymentText, false);
            SetControlEnabled(ToPaymentEdit, false);
            SetControlTag(ToPaymentEdit, null);
            SetControlTag(GoodsPaymentText, null);
            // A number that fails IsBillCodeValid here gets the same warning, focus move and text
            // selection as the earlier check.
            if (!IsBillCodeValid(billCode))
            {
                EnterBillCodeText = false;
                FocusControl(StatusLabel2);
                SelectAllText(BillCodeEdit);
                TooltipHelper.ShowTip(BillCodeEdit, null, "警告：非法单号，请举报至021-55550100，有奖励，不举报会被处罚哦！", DevExpress.Utils.ToolTipLocation.BottomLeft, DevExpress.Utils.ToolTipType.Standard, 2000, true, DevExpress.Utils.ToolTipIconType.None, null, 0);
                return false;
            }

            // A plain number clears and disables all three amount fields and enables DetailsGroup
            // again. This reverses the collapse done by the special types, while AgreeCheckEdit
            // keeps its checked state.
            SetControlText(ToPaymentEdit, string.Empty);
            SetControlText(GoodsPaymentText, string.Empty);
            SetControlText(StorePriceEdit, string.Empty);
            SetControlEnabled(ToPaymentEdit, false);
            SetControlEnabled(GoodsPaymentText, false);
            SetControlEnabled(StorePriceEdit, false);
            SetControlEnabled(DetailsGroup, true);
            return true;
        }
    }
}
