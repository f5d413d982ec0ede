/*
 * Prints one waybill as a DevExpress report. The constructor stores a bill code, and
 * InitializeComponent builds the page header and detail bands, binding each data cell to a report
 * parameter. When the parameter request is submitted, the handler loads the bill and its sub-bills
 * by that code and turns the date and three flag columns into display text. It then makes the
 * table the DataSource, joins the sub-bill codes into a label, and rebinds every data cell from
 * its parameter to the matching table column. BillCode has to be set before the submit, because
 * both lookups read it only then.
 */
namespace DRARELOR.WayBill
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Linq;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.Parameters;
    using DevExpress.XtraReports.UI;
    using DotNet.Utilities;

    /// <summary>
    /// The xr* cells named after columns are the data cells that get rebound on submit; the
    /// numbered xrTableCellN cells hold fixed captions.
    /// </summary>
    public class FrmBillReport : XtraReport
    {
        /// <summary>
        /// Key passed to both lookups in ActionParametersRequestSubmit; nothing reads it earlier.
        /// </summary>
        public string BillCode;
        private IContainer components = null;
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell2;
        private PageHeaderBand PageHeader;
        private XRTable xrTable2;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell1;
        private XRTableCell xrBillCode;
        private XRTableCell xrTableCell8;
        private XRTableCell xrSendSite;
        private XRTableCell xrSendDate;
        private XRTableCell xrTableCell10;
        private XRTable xrTable3;
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell12;
        private XRLabel xrLabel1;
        private XRTableRow xrTableRow4;
        private XRTableCell xrSendMan;
        private XRTableCell xrSendPhone;
        private XRTableCell xrSendAddress;
        private XRLabel xrLabel2;
        private XRTable xrTable4;
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell6;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell13;
        private XRTableRow xrTableRow6;
        private XRTableCell xrReceiveMan;
        private XRTableCell xrReceivePhone;
        private XRTableCell xrReceiveAddress;
        private XRLabel xrLabel3;
        private XRTable xrTable5;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableRow xrTableRow8;
        private XRTableCell xrSendSignType;
        private XRTableCell xrDispDispaType;
        private XRTableCell xrDispReceiveType;
        /// <summary>
        /// Each parameter's Name, set in InitializeComponent, equals a column name such as
        /// BILL_CODE. The parameters are the cells' first binding source, and they are registered
        /// in Parameters, which is what brings up the parameter request that fires the submit
        /// handler.
        /// </summary>
        private Parameter pBillCode;
        private Parameter pSendDate;
        private Parameter pSendSite;
        private Parameter pSendMan;
        private Parameter pSendPhone;
        private Parameter pSendAddress;
        private Parameter pReceiveMan;
        private Parameter pReceivePhone;
        private Parameter pReceiveAddress;
        private XRTableCell xrTableCell24;
        private Parameter pSendSignType;
        private Parameter pDispReceiveType;
        private Parameter pDispDispaType;
        private XRLabel xrLabel4;
        private XRTable xrTable6;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableCell xrTableCell9;
        private XRTableRow xrTableRow10;
        private XRTableCell xrGoodsName;
        private XRTableCell xrFeeWeight;
        private XRTableCell xrStorePrice;
        private XRTableCell xrTableCell20;
        private XRTableCell xrTranFee;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell17;
        private XRTableCell xrTableCell18;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell25;
        private XRTableRow xrTableRow12;
        private XRTableCell xrToPayMent;
        private XRTableCell xrGoodsPayMent;
        private XRTableCell xrReturnBillCode;
        private XRTableCell xrTakeMan;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell30;
        private XRTableCell xrRemark;
        private Parameter pGoodsName;
        private Parameter pFeeWeight;
        private Parameter pStorePrice;
        private Parameter pTranFee;
        private Parameter pToPayment;
        private Parameter pGoodsPayment;
        private Parameter pReturnBillCode;
        private Parameter pTakeMan;
        private Parameter pRemark;
        private XRLabel xrLabel5;
        /// <summary>
        /// Unbound label; its text is set directly on each submit.
        /// </summary>
        private XRLabel lblSubBillCode;

        /// <summary>
        /// Leaves BillCode null, so it must be assigned before the parameters are submitted.
        /// </summary>
        public FrmBillReport()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Order here is free, since BillCode is read only in the submit handler.
        /// </summary>
        public FrmBillReport(string billCode)
        {
            this.InitializeComponent();
            this.BillCode = billCode;
        }

        /// <summary>
        /// Wired to ParametersRequestSubmit at the end of InitializeComponent. Only the first
        /// returned row is reformatted. With zero rows the empty table still becomes the DataSource
        /// and all bindings are still added.
        /// </summary>
        private void ActionParametersRequestSubmit(object sender, ParametersRequestEventArgs e)
        {
            // Both lookups take an array, here holding just this report's code.
            DataTable localBillByCode = Utilities.CommonValidate.GetLocalBillByCode(new[] { this.BillCode });

            if ((localBillByCode.Rows.Count > 0))
            {
                DataRow billRow = localBillByCode.Rows[0];
                // Replaces the stored date with text in BaseSystemInfo.DateFormat. The new
                // xrSendDate binding has no format string, unlike the "{0:yyyy-MM-dd}" parameter
                // binding it replaces, so this step alone decides how the date looks.
                // Convert.ToDateTime needs a non-null date here; DBNull throws.
                billRow[DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_DATE] =
                    Convert.ToDateTime(localBillByCode.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_DATE]).ToString(BaseSystemInfo.DateFormat);
                // Only a value whose string form is exactly "1" becomes "是"; "0", an empty string
                // or DBNull all become "否". The same rule applies to the next two flag columns.
                billRow[DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE] = 
                    localBillByCode.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE].ToString() == "1" ? "是" : "否";
                billRow[DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE] =
                    localBillByCode.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE].ToString() == "1" ? "是" : "否";
                billRow[DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE] =
                    localBillByCode.Rows[0][DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE].ToString() == "1" ? "是" : "否";
            }
            // Set before the bindings below, which pass this.DataSource and so point at this
            // table.
            this.DataSource = localBillByCode;

            DataTable localSubBill = Utilities.CommonValidate.GetLocalSubBill(new[] { this.BillCode });
            // With no sub-bills, whether the result is null or has zero rows, the label shows a
            // fixed placeholder instead of codes.
            if (localSubBill == null || localSubBill.Rows.Count <= 0)
            {
                this.lblSubBillCode.Text = "暂无子运单信息";
            }
            else
            {
                // DBNull.ToString() gives an empty string, so rows "001", DBNull and "003" join as
                // "001//003".
                var subCodes = localSubBill.Rows.Cast<DataRow>().Select(dr => dr[DRARELOR.WayBill.Model.DRARELOR_BILL_SUBEntity.FieldSUB_CODE].ToString()).ToList();
                this.lblSubBillCode.Text = string.Join("/", subCodes);
            }

            // These cells already carry a "Text" binding to a report parameter from
            // InitializeComponent. Each submit replaces it with a binding to the loaded table's column,
            // so the column names must match the table returned above.
            ClearTextBindings(this.xrBillCode, this.xrSendDate, this.xrSendSite, this.xrSendMan, this.xrSendPhone, this.xrSendAddress,
                this.xrReceiveMan, this.xrReceivePhone, this.xrReceiveAddress, this.xrGoodsName, this.xrFeeWeight, this.xrStorePrice,
                this.xrTranFee, this.xrToPayMent, this.xrGoodsPayMent, this.xrReturnBillCode, this.xrTakeMan, this.xrRemark,
                this.xrSendSignType, this.xrDispReceiveType, this.xrDispDispaType);
            // Column names must match the loaded table. The three flag cells at the end show the
            // "是"/"否" text written into the row above, not the raw values.
            this.xrBillCode.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldBILL_CODE);
            this.xrSendDate.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_DATE);
            this.xrSendSite.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_SITE);
            this.xrSendMan.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_MAN);
            this.xrSendPhone.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_PHONE);
            this.xrSendAddress.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSEND_ADDRESS);
            this.xrReceiveMan.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_MAN);
            this.xrReceivePhone.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_PHONE);
            this.xrReceiveAddress.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRECEIVE_ADDRESS);
            this.xrGoodsName.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldGOODS_NAME);
            this.xrFeeWeight.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldFEE_WEIGHT);
            this.xrStorePrice.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldSTORE_PRICE);
            this.xrTranFee.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldTRAN_FEE);
            this.xrToPayMent.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldTOPAYMENT);
            this.xrGoodsPayMent.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldGOODS_PAYMENT);
            this.xrReturnBillCode.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldRETURN_BILL_CODE);
            this.xrTakeMan.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldTAKE_MAN);
            this.xrRemark.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILLEntity.FieldREMARK);
            this.xrSendSignType.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldSEND_SIGN_TYPE);
            this.xrDispReceiveType.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_RECEIVE_TYPE);
            this.xrDispDispaType.DataBindings.Add("Text", this.DataSource, DRARELOR.WayBill.Model.DRARELOR_BILL_MESSAGEEntity.FieldDISP_DISPA_TYPE);
        }

        /// <summary>
        /// Removes every "Text" binding from each control given. Looking it up again after each
        /// removal empties controls holding more than one, and repeated submits don't stack
        /// bindings.
        /// </summary>
        private static void ClearTextBindings(params XRControl[] controls)
        {
            foreach (XRControl control in controls)
            {
                // The indexer finds a binding by property name and returns null when none is left,
                // which ends the loop.
                XRBinding binding = control.DataBindings["Text"];
                while (binding != null)
                {
                    control.DataBindings.Remove(binding);
                    binding = control.DataBindings["Text"];
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// PageHeader holds the title and the bill code, date and site row. Detail holds, top to
        /// bottom, the sender, receiver, goods and fees, and SMS flag tables, then the sub-bill
        /// label. Cell weights set relative widths within a row; for example, the remark cell's
        /// weight is about three times the caption cell beside it. The BeginInit/EndInit pairs
        /// bracket all property setting, and the submit handler is attached last, after the
        /// parameters are registered.
        /// </summary>
        private void InitializeComponent()
        {
            this.Detail = new DetailBand();
            this.lblSubBillCode = new XRLabel();
            this.xrLabel5 = new XRLabel();
            this.xrTable6 = new XRTable();
            this.xrTableRow9 = new XRTableRow();
            this.xrTableCell3 = new XRTableCell();
            this.xrTableCell4 = new XRTableCell();
            this.xrTableCell9 = new XRTableCell();
            this.xrTableCell20 = new XRTableCell();
            this.xrTableRow10 = new XRTableRow();
            this.xrGoodsName = new XRTableCell();
            this.pGoodsName = new Parameter();
            this.xrFeeWeight = new XRTableCell();
            this.pFeeWeight = new Parameter();
            this.xrStorePrice = new XRTableCell();
            this.pStorePrice = new Parameter();
            this.xrTranFee = new XRTableCell();
            this.pTranFee = new Parameter();
            this.xrTableRow11 = new XRTableRow();
            this.xrTableCell17 = new XRTableCell();
            this.xrTableCell18 = new XRTableCell();
            this.xrTableCell19 = new XRTableCell();
            this.xrTableCell25 = new XRTableCell();
            this.xrTableRow12 = new XRTableRow();
            this.xrToPayMent = new XRTableCell();
            this.pToPayment = new Parameter();
            this.xrGoodsPayMent = new XRTableCell();
            this.pGoodsPayment = new Parameter();
            this.xrReturnBillCode = new XRTableCell();
            this.pReturnBillCode = new Parameter();
            this.xrTakeMan = new XRTableCell();
            this.xrTableRow13 = new XRTableRow();
            this.xrTableCell30 = new XRTableCell();
            this.xrRemark = new XRTableCell();
            this.pRemark = new Parameter();
            this.xrLabel4 = new XRLabel();
            this.xrTable5 = new XRTable();
            this.xrTableRow7 = new XRTableRow();
            this.xrTableCell21 = new XRTableCell();
            this.xrTableCell24 = new XRTableCell();
            this.xrTableCell22 = new XRTableCell();
            this.xrTableRow8 = new XRTableRow();
            this.xrSendSignType = new XRTableCell();
            this.pSendSignType = new Parameter();
            this.xrDispReceiveType = new XRTableCell();
            this.pDispReceiveType = new Parameter();
            this.xrDispDispaType = new XRTableCell();
            this.pDispDispaType = new Parameter();
            this.xrTable4 = new XRTable();
            this.xrTableRow5 = new XRTableRow();
            this.xrTableCell6 = new XRTableCell();
            this.xrTableCell11 = new XRTableCell();
            this.xrTableCell13 = new XRTableCell();
            this.xrTableRow6 = new XRTableRow();
            this.xrReceiveMan = new XRTableCell();
            this.pReceiveMan = new Parameter();
            this.xrReceivePhone = new XRTableCell();
            this.pReceivePhone = new Parameter();
            this.xrReceiveAddress = new XRTableCell();
            this.pReceiveAddress = new Parameter();
            this.xrLabel2 = new XRLabel();
            this.xrTable3 = new XRTable();
            this.xrTableRow3 = new XRTableRow();
            this.xrTableCell5 = new XRTableCell();
            this.xrTableCell7 = new XRTableCell();
            this.xrTableCell12 = new XRTableCell();
            this.xrTableRow4 = new XRTableRow();
            this.xrSendMan = new XRTableCell();
            this.pSendMan = new Parameter();
            this.xrSendPhone = new XRTableCell();
            this.pSendPhone = new Parameter();
            this.xrSendAddress = new XRTableCell();
            this.pSendAddress = new Parameter();
            this.xrLabel3 = new XRLabel();
            this.TopMargin = new TopMarginBand();
            this.BottomMargin = new BottomMarginBand();
            this.xrTable1 = new XRTable();
            this.xrTableRow1 = new XRTableRow();
            this.xrTableCell2 = new XRTableCell();
            this.PageHeader = new PageHeaderBand();
            this.xrLabel1 = new XRLabel();
            this.xrTable2 = new XRTable();
            this.xrTableRow2 = new XRTableRow();
            this.xrTableCell1 = new XRTableCell();
            this.xrBillCode = new XRTableCell();
            this.pBillCode = new Parameter();
            this.xrTableCell8 = new XRTableCell();
            this.xrSendDate = new XRTableCell();
            this.pSendDate = new Parameter();
            this.xrTableCell10 = new XRTableCell();
            this.xrSendSite = new XRTableCell();
            this.pSendSite = new Parameter();
            this.pTakeMan = new Parameter();
            ((ISupportInitialize) (this.xrTable6)).BeginInit();
            ((ISupportInitialize) (this.xrTable5)).BeginInit();
            ((ISupportInitialize) (this.xrTable4)).BeginInit();
            ((ISupportInitialize) (this.xrTable3)).BeginInit();
            ((ISupportInitialize) (this.xrTable1)).BeginInit();
            ((ISupportInitialize) (this.xrTable2)).BeginInit();
            ((ISupportInitialize) (this)).BeginInit();
            this.Detail.Controls.AddRange(new XRControl[] { this.lblSubBillCode, this.xrLabel5, this.xrTable6, this.xrLabel4, this.xrTable5, this.xrTable4, this.xrLabel2, this.xrTable3, this.xrLabel3 });
            this.Detail.HeightF = 723.9167F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.Detail.TextAlignment = TextAlignment.TopLeft;
            this.lblSubBillCode.LocationFloat = new DevExpress.Utils.PointFloat(49.58335F, 607.2917F);
            this.lblSubBillCode.Name = "lblSubBillCode";
            this.lblSubBillCode.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.lblSubBillCode.SizeF = new SizeF(649.9999F, 85.5F);
            this.xrLabel5.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(49.58331F, 565.5833F);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new SizeF(99.99999F, 22.99997F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "子单列表";
            this.xrTable6.Borders = BorderSide.All;
            this.xrTable6.LocationFloat = new DevExpress.Utils.PointFloat(49.58331F, 231.2084F);
            this.xrTable6.Name = "xrTable6";
            this.xrTable6.Rows.AddRange(new XRTableRow[] { this.xrTableRow9, this.xrTableRow10, this.xrTableRow11, this.xrTableRow12, this.xrTableRow13 });
            this.xrTable6.SizeF = new SizeF(650F, 200F);
            this.xrTable6.StylePriority.UseBorders = false;
            this.xrTableRow9.Cells.AddRange(new XRTableCell[] { this.xrTableCell3, this.xrTableCell4, this.xrTableCell9, this.xrTableCell20 });
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 1D;
            this.xrTableCell3.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.StylePriority.UseFont = false;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "物品类型";
            this.xrTableCell3.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell3.Weight = 0.8584193515600316D;
            this.xrTableCell4.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.StylePriority.UseFont = false;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "重量";
            this.xrTableCell4.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell4.Weight = 0.8584192964126656D;
            this.xrTableCell9.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.StylePriority.UseFont = false;
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "保价金额";
            this.xrTableCell9.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell9.Weight = 0.8584193707330783D;
            this.xrTableCell20.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.StylePriority.UseFont = false;
            this.xrTableCell20.StylePriority.UseTextAlignment = false;
            this.xrTableCell20.Text = "运费";
            this.xrTableCell20.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell20.Weight = 0.8690170978003889D;
            this.xrTableRow10.Cells.AddRange(new XRTableCell[] { this.xrGoodsName, this.xrFeeWeight, this.xrStorePrice, this.xrTranFee });
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 1D;
            this.xrGoodsName.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pGoodsName, "Text", "") });
            this.xrGoodsName.Name = "xrGoodsName";
            this.xrGoodsName.StylePriority.UseTextAlignment = false;
            this.xrGoodsName.TextAlignment = TextAlignment.MiddleCenter;
            this.xrGoodsName.Weight = 0.858419315189826D;
            this.pGoodsName.Description = "物品类型";
            this.pGoodsName.Name = "GOODS_NAME";
            this.xrFeeWeight.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pFeeWeight, "Text", "") });
            this.xrFeeWeight.Name = "xrFeeWeight";
            this.xrFeeWeight.StylePriority.UseTextAlignment = false;
            this.xrFeeWeight.TextAlignment = TextAlignment.MiddleCenter;
            this.xrFeeWeight.Weight = 0.858419370498158D;
            this.pFeeWeight.Description = "重量";
            this.pFeeWeight.Name = "FEE_WEIGHT";
            this.xrStorePrice.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pStorePrice, "Text", "") });
            this.xrStorePrice.Name = "xrStorePrice";
            this.xrStorePrice.StylePriority.UseTextAlignment = false;
            this.xrStorePrice.TextAlignment = TextAlignment.MiddleCenter;
            this.xrStorePrice.Weight = 0.8584193318586683D;
            this.pStorePrice.Description = "保价金额";
            this.pStorePrice.Name = "STORE_PRICE";
            this.xrTranFee.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pTranFee, "Text", "") });
            this.xrTranFee.Name = "xrTranFee";
            this.xrTranFee.StylePriority.UseTextAlignment = false;
            this.xrTranFee.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTranFee.Weight = 0.8690170989595125D;
            this.pTranFee.Description = "运费";
            this.pTranFee.Name = "TRAN_FEE";
            this.xrTableRow11.Cells.AddRange(new XRTableCell[] { this.xrTableCell17, this.xrTableCell18, this.xrTableCell19, this.xrTableCell25 });
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 1D;
            this.xrTableCell17.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.StylePriority.UseFont = false;
            this.xrTableCell17.StylePriority.UseTextAlignment = false;
            this.xrTableCell17.Text = "到付款";
            this.xrTableCell17.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell17.Weight = 0.8584193155487261D;
            this.xrTableCell18.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.StylePriority.UseFont = false;
            this.xrTableCell18.StylePriority.UseTextAlignment = false;
            this.xrTableCell18.Text = "代收货款";
            this.xrTableCell18.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell18.Weight = 0.858419369780357D;
            this.xrTableCell19.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.StylePriority.UseFont = false;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "回单编号";
            this.xrTableCell19.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell19.Weight = 0.8584193322175686D;
            this.xrTableCell25.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.StylePriority.UseFont = false;
            this.xrTableCell25.StylePriority.UseTextAlignment = false;
            this.xrTableCell25.Text = "揽件人";
            this.xrTableCell25.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell25.Weight = 0.8690170989595124D;
            this.xrTableRow12.Cells.AddRange(new XRTableCell[] { this.xrToPayMent, this.xrGoodsPayMent, this.xrReturnBillCode, this.xrTakeMan });
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 1D;
            this.xrToPayMent.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pToPayment, "Text", "") });
            this.xrToPayMent.Name = "xrToPayMent";
            this.xrToPayMent.StylePriority.UseTextAlignment = false;
            this.xrToPayMent.TextAlignment = TextAlignment.MiddleCenter;
            this.xrToPayMent.Weight = 0.8584193155487261D;
            this.pToPayment.Description = "到付款";
            this.pToPayment.Name = "TOPAYMENT";
            this.xrGoodsPayMent.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pGoodsPayment, "Text", "") });
            this.xrGoodsPayMent.Name = "xrGoodsPayMent";
            this.xrGoodsPayMent.StylePriority.UseTextAlignment = false;
            this.xrGoodsPayMent.TextAlignment = TextAlignment.MiddleCenter;
            this.xrGoodsPayMent.Weight = 0.8584193694214568D;
            this.pGoodsPayment.Description = "代收货款";
            this.pGoodsPayment.Name = "GOODS_PAYMENT";
            this.xrReturnBillCode.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pReturnBillCode, "Text", "") });
            this.xrReturnBillCode.Name = "xrReturnBillCode";
            this.xrReturnBillCode.StylePriority.UseTextAlignment = false;
            this.xrReturnBillCode.Text = "xrReturnBillCode";
            this.xrReturnBillCode.TextAlignment = TextAlignment.MiddleCenter;
            this.xrReturnBillCode.Weight = 0.858419332576469D;
            this.pReturnBillCode.Description = "回单编号";
            this.pReturnBillCode.Name = "RETURN_BILL_CODE";
            this.xrTakeMan.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pTakeMan, "Text", "") });
            this.xrTakeMan.Name = "xrTakeMan";
            this.xrTakeMan.StylePriority.UseTextAlignment = false;
            this.xrTakeMan.Text = "xrTakeMan";
            this.xrTakeMan.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTakeMan.Weight = 0.8690170989595125D;
            this.xrTableRow13.Cells.AddRange(new XRTableCell[] { this.xrTableCell30, this.xrRemark });
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 1D;
            this.xrTableCell30.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.StylePriority.UseFont = false;
            this.xrTableCell30.StylePriority.UseTextAlignment = false;
            this.xrTableCell30.Text = "备注";
            this.xrTableCell30.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell30.Weight = 0.858419315189826D;
            this.xrRemark.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pRemark, "Text", "") });
            this.xrRemark.Name = "xrRemark";
            this.xrRemark.StylePriority.UseTextAlignment = false;
            this.xrRemark.Text = "xrRemark";
            this.xrRemark.TextAlignment = TextAlignment.MiddleCenter;
            this.xrRemark.Weight = 2.5858558013163386D;
            this.pRemark.Description = "备注";
            this.pRemark.Name = "REMARK";
            this.xrLabel4.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(49.58334F, 208.2084F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new SizeF(100F, 23F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "其他";
            this.xrTable5.Borders = BorderSide.All;
            this.xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(49.58335F, 466.8333F);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new XRTableRow[] { this.xrTableRow7, this.xrTableRow8 });
            this.xrTable5.SizeF = new SizeF(652.2031F, 80F);
            this.xrTable5.StylePriority.UseBorders = false;
            this.xrTableRow7.Cells.AddRange(new XRTableCell[] { this.xrTableCell21, this.xrTableCell24, this.xrTableCell22 });
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            this.xrTableCell21.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.StylePriority.UseFont = false;
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            this.xrTableCell21.Text = "签收发寄件人";
            this.xrTableCell21.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell21.Weight = 1.5400980492118421D;
            this.xrTableCell24.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.StylePriority.UseFont = false;
            this.xrTableCell24.StylePriority.UseTextAlignment = false;
            this.xrTableCell24.Text = "揽件发收件人";
            this.xrTableCell24.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell24.Weight = 0.9073101336648997D;
            this.xrTableCell22.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.StylePriority.UseFont = false;
            this.xrTableCell22.StylePriority.UseTextAlignment = false;
            this.xrTableCell22.Text = "派件发收件人";
            this.xrTableCell22.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell22.Weight = 1.0008708395959902D;
            this.xrTableRow8.Cells.AddRange(new XRTableCell[] { this.xrSendSignType, this.xrDispReceiveType, this.xrDispDispaType });
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            this.xrSendSignType.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pSendSignType, "Text", "{0:}") });
            this.xrSendSignType.Name = "xrSendSignType";
            this.xrSendSignType.StylePriority.UseTextAlignment = false;
            this.xrSendSignType.Text = "xrSendSignType";
            this.xrSendSignType.TextAlignment = TextAlignment.MiddleCenter;
            this.xrSendSignType.Weight = 1.5400981074942413D;
            this.pSendSignType.Description = "签收发寄件人";
            this.pSendSignType.Name = "SEND_SIGN_TYPE";
            this.xrDispReceiveType.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pDispReceiveType, "Text", "") });
            this.xrDispReceiveType.Name = "xrDispReceiveType";
            this.xrDispReceiveType.StylePriority.UseTextAlignment = false;
            this.xrDispReceiveType.Text = "xrDispReceiveType";
            this.xrDispReceiveType.TextAlignment = TextAlignment.MiddleCenter;
            this.xrDispReceiveType.Weight = 0.9073105885743914D;
            this.pDispReceiveType.Description = "揽件发收件人";
            this.pDispReceiveType.Name = "DISP_RECEIVE_TYPE";
            this.xrDispDispaType.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pDispDispaType, "Text", "") });
            this.xrDispDispaType.Name = "xrDispDispaType";
            this.xrDispDispaType.StylePriority.UseTextAlignment = false;
            this.xrDispDispaType.Text = "xrDispDispaType";
            this.xrDispDispaType.TextAlignment = TextAlignment.MiddleCenter;
            this.xrDispDispaType.Weight = 1.0008703264040997D;
            this.pDispDispaType.Description = "派件发收件人";
            this.pDispDispaType.Name = "DISP_DISPA_TYPE";
            this.xrTable4.Borders = BorderSide.All;
            this.xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(49.58331F, 117.7917F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new XRTableRow[] { this.xrTableRow5, this.xrTableRow6 });
            this.xrTable4.SizeF = new SizeF(652.2031F, 79.99998F);
            this.xrTable4.StylePriority.UseBorders = false;
            this.xrTableRow5.Cells.AddRange(new XRTableCell[] { this.xrTableCell6, this.xrTableCell11, this.xrTableCell13 });
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            this.xrTableCell6.CanShrink = true;
            this.xrTableCell6.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell6.Multiline = true;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.StylePriority.UseFont = false;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.Text = "姓名";
            this.xrTableCell6.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell6.Weight = 0.42215802710776895D;
            this.xrTableCell11.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.StylePriority.UseFont = false;
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            this.xrTableCell11.Text = "电话";
            this.xrTableCell11.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell11.Weight = 1.1179400221040732D;
            this.xrTableCell13.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.StylePriority.UseFont = false;
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "收件地址";
            this.xrTableCell13.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell13.Weight = 1.9081809732608899D;
            this.xrTableRow6.Cells.AddRange(new XRTableCell[] { this.xrReceiveMan, this.xrReceivePhone, this.xrReceiveAddress });
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            this.xrReceiveMan.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pReceiveMan, "Text", "") });
            this.xrReceiveMan.Name = "xrReceiveMan";
            this.xrReceiveMan.StylePriority.UseTextAlignment = false;
            this.xrReceiveMan.Text = "xrReceiveMan";
            this.xrReceiveMan.TextAlignment = TextAlignment.MiddleCenter;
            this.xrReceiveMan.Weight = 0.42215802710776895D;
            this.pReceiveMan.Description = "收件人姓名";
            this.pReceiveMan.Name = "RECEIVE_MAN";
            this.xrReceivePhone.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pReceivePhone, "Text", "") });
            this.xrReceivePhone.Name = "xrReceivePhone";
            this.xrReceivePhone.StylePriority.UseTextAlignment = false;
            this.xrReceivePhone.Text = "xrReceivePhone";
            this.xrReceivePhone.TextAlignment = TextAlignment.MiddleCenter;
            this.xrReceivePhone.Weight = 1.1179400253500633D;
            this.pReceivePhone.Description = "收件人电话";
            this.pReceivePhone.Name = "RECEIVE_PHONE";
            this.xrReceiveAddress.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pReceiveAddress, "Text", "") });
            this.xrReceiveAddress.Name = "xrReceiveAddress";
            this.xrReceiveAddress.StylePriority.UseTextAlignment = false;
            this.xrReceiveAddress.Text = "xrReceiveAddress";
            this.xrReceiveAddress.TextAlignment = TextAlignment.MiddleCenter;
            this.xrReceiveAddress.Weight = 1.9081809700149002D;
            this.pReceiveAddress.Description = "收件人地址";
            this.pReceiveAddress.Name = "RECEIVE_ADDRESS";
            this.xrLabel2.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(49.58334F, 94.79166F);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new SizeF(100F, 22.99999F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "收件人信息";
            this.xrTable3.Borders = BorderSide.All;
            this.xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(49.58331F, 0F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new XRTableRow[] { this.xrTableRow3, this.xrTableRow4 });
            this.xrTable3.SizeF = new SizeF(652.2031F, 79.99999F);
            this.xrTable3.StylePriority.UseBorders = false;
            this.xrTableRow3.Cells.AddRange(new XRTableCell[] { this.xrTableCell5, this.xrTableCell7, this.xrTableCell12 });
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            this.xrTableCell5.CanShrink = true;
            this.xrTableCell5.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell5.Multiline = true;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.StylePriority.UseFont = false;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "姓名";
            this.xrTableCell5.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell5.Weight = 0.42215802710776895D;
            this.xrTableCell7.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.StylePriority.UseFont = false;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "电话";
            this.xrTableCell7.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell7.Weight = 1.1179400221040732D;
            this.xrTableCell12.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.StylePriority.UseFont = false;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "寄件地址";
            this.xrTableCell12.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell12.Weight = 1.9081809732608899D;
            this.xrTableRow4.Cells.AddRange(new XRTableCell[] { this.xrSendMan, this.xrSendPhone, this.xrSendAddress });
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            this.xrSendMan.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pSendMan, "Text", "") });
            this.xrSendMan.Name = "xrSendMan";
            this.xrSendMan.StylePriority.UseTextAlignment = false;
            this.xrSendMan.Text = "xrSendMan";
            this.xrSendMan.TextAlignment = TextAlignment.MiddleCenter;
            this.xrSendMan.Weight = 0.42215802710776895D;
            this.pSendMan.Description = "寄件人姓名";
            this.pSendMan.Name = "SEND_MAN";
            this.xrSendPhone.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pSendPhone, "Text", "") });
            this.xrSendPhone.Name = "xrSendPhone";
            this.xrSendPhone.StylePriority.UseTextAlignment = false;
            this.xrSendPhone.Text = "xrSendPhone";
            this.xrSendPhone.TextAlignment = TextAlignment.MiddleCenter;
            this.xrSendPhone.Weight = 1.1179400253500633D;
            this.pSendPhone.Description = "寄件人电话";
            this.pSendPhone.Name = "SEND_PHONE";
            this.xrSendAddress.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pSendAddress, "Text", "") });
            this.xrSendAddress.Name = "xrSendAddress";
            this.xrSendAddress.StylePriority.UseTextAlignment = false;
            this.xrSendAddress.Text = "xrSendAddress";
            this.xrSendAddress.TextAlignment = TextAlignment.MiddleCenter;
            this.xrSendAddress.Weight = 1.9081809700149002D;
            this.pSendAddress.Description = "寄件人地址";
            this.pSendAddress.Name = "SEND_ADDRESS";
            this.xrLabel3.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(49.58335F, 443.8333F);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new SizeF(99.99999F, 22.99997F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "短信订阅";
            this.TopMargin.HeightF = 63F;
            this.TopMargin.Name = "TopMargin";
            this.TopMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.TopMargin.TextAlignment = TextAlignment.TopLeft;
            this.BottomMargin.Name = "BottomMargin";
            this.BottomMargin.Padding = new PaddingInfo(0, 0, 0, 0, 100F);
            this.BottomMargin.TextAlignment = TextAlignment.TopLeft;
            this.xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(156.25F, 10.00001F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new XRTableRow[] { this.xrTableRow1 });
            this.xrTable1.SizeF = new SizeF(400F, 42.66666F);
            this.xrTableRow1.Cells.AddRange(new XRTableCell[] { this.xrTableCell2 });
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            this.xrTableCell2.Font = new Font("Microsoft YaHei", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.StylePriority.UseFont = false;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "运单信息";
            this.xrTableCell2.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell2.Weight = 3D;
            this.PageHeader.Controls.AddRange(new XRControl[] { this.xrLabel1, this.xrTable2, this.xrTable1 });
            this.PageHeader.HeightF = 141F;
            this.PageHeader.Name = "PageHeader";
            this.xrLabel1.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(49.58334F, 117.7083F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new SizeF(100F, 23.00001F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "寄件人信息";
            this.xrTable2.Borders = BorderSide.All;
            this.xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(49.58334F, 62.91666F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new XRTableRow[] { this.xrTableRow2 });
            this.xrTable2.SizeF = new SizeF(652.2031F, 39.99999F);
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTableRow2.Cells.AddRange(new XRTableCell[] { this.xrTableCell1, this.xrBillCode, this.xrTableCell8, this.xrSendDate, this.xrTableCell10, this.xrSendSite });
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            this.xrTableCell1.CanShrink = true;
            this.xrTableCell1.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell1.Multiline = true;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.StylePriority.UseFont = false;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "运单号:";
            this.xrTableCell1.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell1.Weight = 0.42215802710776895D;
            this.xrBillCode.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pBillCode, "Text", "") });
            this.xrBillCode.Name = "xrBillCode";
            this.xrBillCode.StylePriority.UseTextAlignment = false;
            this.xrBillCode.Text = "xrBillCode";
            this.xrBillCode.TextAlignment = TextAlignment.MiddleCenter;
            this.xrBillCode.Weight = 0.6957819667233215D;
            this.pBillCode.Description = "运单号";
            this.pBillCode.Name = "BILL_CODE";
            this.xrTableCell8.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.StylePriority.UseFont = false;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "寄件时间:";
            this.xrTableCell8.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell8.Weight = 0.4221580553807516D;
            this.xrSendDate.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pSendDate, "Text", "{0:yyyy-MM-dd}") });
            this.xrSendDate.Name = "xrSendDate";
            this.xrSendDate.StylePriority.UseTextAlignment = false;
            this.xrSendDate.Text = "xrSendDate";
            this.xrSendDate.TextAlignment = TextAlignment.MiddleCenter;
            this.xrSendDate.Weight = 0.6957855998023335D;
            this.pSendDate.Description = "寄件时间";
            this.pSendDate.Name = "SEND_DATE";
            this.xrTableCell10.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.StylePriority.UseFont = false;
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "寄件网点:";
            this.xrTableCell10.TextAlignment = TextAlignment.MiddleCenter;
            this.xrTableCell10.Weight = 0.516609964313324D;
            this.xrSendSite.DataBindings.AddRange(new XRBinding[] { new XRBinding(this.pSendSite, "Text", "") });
            this.xrSendSite.Name = "xrSendSite";
            this.xrSendSite.StylePriority.UseTextAlignment = false;
            this.xrSendSite.Text = "xrSendSite";
            this.xrSendSite.TextAlignment = TextAlignment.MiddleCenter;
            this.xrSendSite.Weight = 0.6957854091452326D;
            this.pSendSite.Description = "寄件网点";
            this.pSendSite.Name = "SEND_SITE";
            this.pTakeMan.Description = "揽件人";
            this.pTakeMan.Name = "TAKE_MAN";
            this.Bands.AddRange(new Band[] { this.Detail, this.TopMargin, this.BottomMargin, this.PageHeader });
            this.Font = new Font("Microsoft YaHei", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
            this.Margins = new Margins(51, 49, 63, 100);
            this.Parameters.AddRange(new Parameter[] { this.pBillCode, this.pSendDate, this.pSendSite, this.pSendMan, this.pSendPhone, this.pSendAddress,
                this.pReceiveMan, this.pReceivePhone, this.pReceiveAddress, this.pSendSignType, this.pDispReceiveType, this.pDispDispaType,
                this.pGoodsName, this.pFeeWeight, this.pStorePrice, this.pTranFee, this.pToPayment, this.pGoodsPayment,
                this.pReturnBillCode, this.pTakeMan, this.pRemark });
            this.Version = "12.2";
            this.Watermark.Font = new Font("Verdana", 36F, FontStyle.Bold);
            this.Watermark.ForeColor = Color.LightGray;
            this.Watermark.Text = "样例物流";
            this.Watermark.TextTransparency = 103;
            this.ParametersRequestSubmit += new EventHandler<ParametersRequestEventArgs>(this.ActionParametersRequestSubmit);
            ((ISupportInitialize)(this.xrTable6)).EndInit();
            ((ISupportInitialize)(this.xrTable5)).EndInit();
            ((ISupportInitialize)(this.xrTable4)).EndInit();
            ((ISupportInitialize)(this.xrTable3)).EndInit();
            ((ISupportInitialize)(this.xrTable1)).EndInit();
            ((ISupportInitialize)(this.xrTable2)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
        }
    }
}
