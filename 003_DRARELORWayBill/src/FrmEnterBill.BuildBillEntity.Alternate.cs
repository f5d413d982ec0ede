/*
 * Copies the bill on the focused row of BillGridView into the entry form. Each needed cell is read
 * into a string, or kept as a raw object for the stored price and order type. The two payment
 * amounts fall back to "0" when blank. The values are then gathered into a
 * DRARELOR_BILLEntityExtend, which holds a nested DRARELOR_BILL_MESSAGEEntity for the three type
 * codes. The entity goes to FillFormFromBill, and CommonValidate.InitEnable then runs on the form
 * with both flags false.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DRARELOR.Utilities;
using DRARELOR.WayBill.Utilities;
using DRARELOR.WayBill.Model;
using DRARELOR.WayBill.Business;
using DotNet.Model;
using DotNet.Utilities;
using DotNet.Business;
using DevExpress.XtraGrid.Views.BandedGrid;
namespace DRARELOR.WayBill
{
    public partial class FrmEnterBill : DotNet.WinForm.BaseForm
    {
        /// <summary>
        /// 根据选中行构建运单信息并填充界面
        /// </summary>
        private void BuildBillEntity()
        {
            // With no focused row there is nothing to copy, so the method leaves the form as it is
            // and skips the InitEnable call at the end.
            if (this.BillGridView.GetFocusedRow() == null)
            {
                return;
            }
            // Cell values are turned into strings with ToString before any conversion, so a cell
            // holding DBNull reaches the later steps as an empty string rather than as a missing
            // value.
            string billCode = this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldBILL_CODE).ToString();
            string reBillCode;
            string inerNum = this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldINER_NUM).ToString();
            // 派件类型
            string sendSignType = BillGridView.GetFocusedRowCellValue(DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE).ToString();
            string senddate = this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldSEND_DATE).ToString();
            string toPayment;
            toPayment = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldTOPAYMENT).ToString();
            reBillCode = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldRETURN_BILL_CODE).ToString();
            string receivePhone = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldRECEIVE_PHONE).ToString();
            string sendCounty;
            sendCounty = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldSEND_COUNTY).ToString();
            string sendMan;
            sendMan = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldSEND_MAN).ToString();
            string dispReceiveType;
            dispReceiveType = BillGridView.GetFocusedRowCellValue(DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE).ToString();
            string dispDispaType = BillGridView.GetFocusedRowCellValue(DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE).ToString();
            string feeWeight;
            feeWeight = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldFEE_WEIGHT).ToString();

            // The stored price and the order type are kept as raw objects, with no ToString call,
            // and are handed straight to TryToDecimal when the entity is filled.
            object valuationPrice = this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldSTORE_PRICE);
            string sendPhone = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldSEND_PHONE).ToString();
            string loadDestination;
            loadDestination = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldLOAD_DESTINATION).ToString();

            string takeMan = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldTAKE_MAN).ToString();
            object orderType = this.BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldORDER_TYPE);
            // 获取运单信息
            var extend = new DRARELOR_BILLEntityExtend();
            string feeCount = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldTRAN_FEE).ToString();
            string goodsPayment = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldGOODS_PAYMENT).ToString();
            // A blank goods payment is replaced with "0", so the decimal conversion always gets a
            // numeric string for this amount. Fields such as the fee weight and the freight get no
            // such default.
            if (string.IsNullOrEmpty(goodsPayment))
            {
                goodsPayment = "0";
            }
            string receiveMan;
            receiveMan = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldRECEIVE_MAN).ToString();
            string sendProvince;
            sendProvince = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldSEND_PROVINCE).ToString();
            string isCod = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldISCOD).ToString();
            string sendCity = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldSEND_CITY).ToString();
            string departure = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldLOAD_DEPARTURE).ToString();
            string receiveCounty;
            receiveCounty = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldRECEIVE_COUNTY).ToString();
            string receiveProvince;
            receiveProvince = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldRECEIVE_PROVINCE).ToString();
            // The to-payment amount gets the same "0" default as the goods payment.
            if (string.IsNullOrEmpty(toPayment))
            {
                toPayment = "0";
            }
            string receiveCity;
            receiveCity = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldRECEIVE_CITY).ToString();
            string goodsName;
            goodsName = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldGOODS_NAME).ToString();
            string remark = BillGridView.GetFocusedRowCellValue(DRARELOR_BILLEntity.FieldREMARK).ToString();
            // 获取运单类型信息
            var billMessage = new DRARELOR_BILL_MESSAGEEntity()
            {
                SEND_SIGN_TYPE = sendSignType.TryToDecimal(),
                DISP_RECEIVE_TYPE = dispReceiveType.TryToDecimal(),
                DISP_DISPA_TYPE = dispDispaType.TryToDecimal(),
            };

            // 获取运单信息
            extend.BILL_CODE = billCode;
            // The send date is parsed from the cell's string form, so the result depends on how
            // the grid value renders as text.
            extend.SEND_DATE = DateTimeUtil.ConvertStringToDateTime(senddate);
            extend.SEND_MAN = sendMan;
            extend.SEND_PHONE = sendPhone;
            extend.SEND_PROVINCE = sendProvince;
            extend.SEND_CITY = sendCity;
            extend.SEND_COUNTY = sendCounty;
            extend.LOAD_DEPARTURE = departure;
            extend.RECEIVE_MAN = receiveMan;
            extend.RECEIVE_PHONE = receivePhone;
            extend.RECEIVE_PROVINCE = receiveProvince;
            extend.RECEIVE_CITY = receiveCity;
            extend.RECEIVE_COUNTY = receiveCounty;
            extend.LOAD_DESTINATION = loadDestination;
            extend.GOODS_NAME = goodsName;
            // Weight, freight and the two payment amounts are all converted from the strings read
            // earlier, with TryToDecimal applied to each.
            extend.FEE_WEIGHT = feeWeight.TryToDecimal();
            extend.TRAN_FEE = feeCount.TryToDecimal();
            extend.GOODS_PAYMENT = goodsPayment.TryToDecimal();
            extend.TOPAYMENT = toPayment.TryToDecimal();
            extend.RETURN_BILL_CODE = reBillCode;
            extend.TAKE_MAN = takeMan;
            extend.REMARK = remark;
            // The message entity, built from the three type codes of the same row, is attached
            // here so the form receives it together with the bill.
            extend.BILL_MESSAGE = billMessage;
            extend.STORE_PRICE = valuationPrice.TryToDecimal();
            extend.INER_NUM = inerNum.TryToDecimal();
            // The COD cell string is converted by ConvertToInt and passed with the entity to
            // SetIsCod, rather than being assigned directly like the other fields.
            SetIsCod(extend, ConvertToInt(isCod));
            extend.ORDER_TYPE = orderType.TryToDecimal();
            // The form is filled only after every field of the entity, including the COD setting
            // and the order type, has been set.
            FillFormFromBill(extend);
            // InitEnable runs last, after the form already shows the selected bill's values.
            CommonValidate.InitEnable(this, false, false);
        }
    }
}
