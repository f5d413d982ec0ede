/*
 * Holds one row of the DRARELOR_SCAN_ZDELETE table as a typed object. Each column has a private
 * field behind a plain property. GetFrom copies every column out of an IDataRow into its property,
 * looking each column up by the static Field name strings at the bottom. Optional columns use
 * nullable decimal or DateTime properties read through the nullable converters; the other numeric
 * and date columns use non-nullable types and the plain converters.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// DRARELOR_SCAN_ZDELETE实体类
    /// </summary>
    public class DRARELOR_SCAN_ZDELETEEntity : BaseEntity
    {
        /// <summary>
        /// The constructor does nothing itself; every field starts from its initializer or from its
        /// type's default.
        /// </summary>
        public DRARELOR_SCAN_ZDELETEEntity()
        {
        }
        #region 属性
	    /// <summary>
	    /// String properties all start as string.Empty, so a new entity exposes empty text rather
	    /// than null until something sets them.
	    /// </summary>
	    private string billCode = string.Empty;
	    public string BillCode
        {
            get { return billCode; }
            set { billCode = value; }
        }
	    /// <summary>
	    /// ScanSiteId and ScanProvinceId are plain decimals, so a new entity holds zero here;
	    /// GetFrom reads them with ConvertToDecimal rather than the nullable converter.
	    /// </summary>
	    private decimal scanSiteId = default(decimal);
	    public decimal ScanSiteId
        {
            get { return scanSiteId; }
            set { scanSiteId = value; }
        }
	    private decimal scanProvinceId = default(decimal);
	    public decimal ScanProvinceId
        {
            get { return scanProvinceId; }
            set { scanProvinceId = value; }
        }
	    /// <summary>
	    /// ScanDate and RegisterDate are non-nullable and have no initializer, so they hold
	    /// default(DateTime), the smallest DateTime value, until set.
	    /// </summary>
	    private DateTime scanDate;
	    public DateTime ScanDate
        {
            get { return scanDate; }
            set { scanDate = value; }
        }
	    /// <summary>
	    /// The property name DeletSour follows the DELET_SOUR column, which GetFrom reads through
	    /// FieldDeletSour.
	    /// </summary>
	    private string deletSour = string.Empty;
	    public string DeletSour
        {
            get { return deletSour; }
            set { deletSour = value; }
        }
	    /// <summary>
	    /// This is nullable, so DISPATCH_ID on a new entity is null rather than zero; GetFrom fills
	    /// it through ConvertToNullableDecimal.
	    /// </summary>
	    private decimal? dispatchId = default(decimal?);
	    public decimal? DispatchId
        {
            get { return dispatchId; }
            set { dispatchId = value; }
        }
	    private string preOrNextStation = string.Empty;
	    public string PreOrNextStation
        {
            get { return preOrNextStation; }
            set { preOrNextStation = value; }
        }
	    /// <summary>
	    /// This numeric id pairs with the PreOrNextStation text above, but it is typed decimal? and
	    /// read with the nullable converter.
	    /// </summary>
	    private decimal? preOrNexStaId = default(decimal?);
	    public decimal? PreOrNexStaId
        {
            get { return preOrNexStaId; }
            set { preOrNexStaId = value; }
        }
	    /// <summary>
	    /// FactWeight, VolumeWeight and Weight are three separate nullable decimals, each mapped to
	    /// its own column, and this class derives none of them from another.
	    /// </summary>
	    private decimal? factWeight = default(decimal?);
	    public decimal? FactWeight
        {
            get { return factWeight; }
            set { factWeight = value; }
        }
	    /// <summary>
	    /// BlReturnBillId and BlUntreadPieceId are both nullable decimals read with
	    /// ConvertToNullableDecimal, so both start as null on a new entity.
	    /// </summary>
	    private decimal? blReturnBillId = default(decimal?);
	    public decimal? BlReturnBillId
        {
            get { return blReturnBillId; }
            set { blReturnBillId = value; }
        }
	    private string pdaCode = string.Empty;
	    public string PdaCode
        {
            get { return pdaCode; }
            set { pdaCode = value; }
        }
	    /// <summary>
	    /// Piece is a nullable decimal rather than an integer type, so the property itself can hold
	    /// a fractional count.
	    /// </summary>
	    private decimal? piece = default(decimal?);
	    public decimal? Piece
        {
            get { return piece; }
            set { piece = value; }
        }
	    private string dataFrom = string.Empty;
	    public string DataFrom
        {
            get { return dataFrom; }
            set { dataFrom = value; }
        }
	    /// <summary>
	    /// Unlike DeletDate below, RegisterDate is not nullable, so an entity always carries some
	    /// DateTime here even when none was set.
	    /// </summary>
	    private DateTime registerDate;
	    public DateTime RegisterDate
        {
            get { return registerDate; }
            set { registerDate = value; }
        }
	    private string fastType = string.Empty;
	    public string FastType
        {
            get { return fastType; }
            set { fastType = value; }
        }
	    /// <summary>
	    /// This is nullable, so a new entity carries no DELET_DATE; GetFrom fills it through
	    /// ConvertToNullableDateTime.
	    /// </summary>
	    private DateTime? deletDate = default(DateTime?);
	    public DateTime? DeletDate
        {
            get { return deletDate; }
            set { deletDate = value; }
        }
	    private decimal? volumeWeight = default(decimal?);
	    public decimal? VolumeWeight
        {
            get { return volumeWeight; }
            set { volumeWeight = value; }
        }
	    /// <summary>
	    /// The property keeps the TRANSFERE spelling of its column, so a search for the column name
	    /// also finds the property.
	    /// </summary>
	    private string transfereBillCode = string.Empty;
	    public string TransfereBillCode
        {
            get { return transfereBillCode; }
            set { transfereBillCode = value; }
        }
	    private decimal? blUntreadPieceId = default(decimal?);
	    public decimal? BlUntreadPieceId
        {
            get { return blUntreadPieceId; }
            set { blUntreadPieceId = value; }
        }
	    private string dispatchSite = string.Empty;
	    public string DispatchSite
        {
            get { return dispatchSite; }
            set { dispatchSite = value; }
        }
	    /// <summary>
	    /// DeleteName, DeleteSite and DeletSour are plain strings, while DeletDate, DeleteNaid and
	    /// DeleteSiteId are nullable, so a default entity shows empty text for the first group and
	    /// null for the second.
	    /// </summary>
	    private string deleteName = string.Empty;
	    public string DeleteName
        {
            get { return deleteName; }
            set { deleteName = value; }
        }
	    private decimal? weight = default(decimal?);
	    public decimal? Weight
        {
            get { return weight; }
            set { weight = value; }
        }
	    private string ownerBagNo = string.Empty;
	    public string OwnerBagNo
        {
            get { return ownerBagNo; }
            set { ownerBagNo = value; }
        }
	    /// <summary>
	    /// The field is named _class because class is a C# keyword; the property and the CLASS
	    /// column use the plain word.
	    /// </summary>
	    private string _class = string.Empty;
	    public string Class
        {
            get { return _class; }
            set { _class = value; }
        }
	    private string scanSite = string.Empty;
	    public string ScanSite
        {
            get { return scanSite; }
            set { scanSite = value; }
        }
	    private string customerName = string.Empty;
	    public string CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }
	    private string carCode = string.Empty;
	    public string CarCode
        {
            get { return carCode; }
            set { carCode = value; }
        }
	    /// <summary>
	    /// DeleteSite is text and DeleteSiteId further down is a nullable decimal; GetFrom fills
	    /// them from separate columns.
	    /// </summary>
	    private string deleteSite = string.Empty;
	    public string DeleteSite
        {
            get { return deleteSite; }
            set { deleteSite = value; }
        }
	    private string lwh = string.Empty;
	    public string Lwh
        {
            get { return lwh; }
            set { lwh = value; }
        }
	    private string scanType = string.Empty;
	    public string ScanType
        {
            get { return scanType; }
            set { scanType = value; }
        }
	    private string goodsType = string.Empty;
	    public string GoodsType
        {
            get { return goodsType; }
            set { goodsType = value; }
        }
	    /// <summary>
	    /// AgentSerial is declared as text, so GetFrom applies only ConvertToString to it and no
	    /// numeric conversion.
	    /// </summary>
	    private string agentSerial = string.Empty;
	    public string AgentSerial
        {
            get { return agentSerial; }
            set { agentSerial = value; }
        }
	    private string remark = string.Empty;
	    public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
	    /// <summary>
	    /// Unlike ScanProvinceId, this is nullable, so a new entity holds null here while
	    /// ScanProvinceId holds zero.
	    /// </summary>
	    private decimal? prepProvinceId = default(decimal?);
	    public decimal? PrepProvinceId
        {
            get { return prepProvinceId; }
            set { prepProvinceId = value; }
        }
	    /// <summary>
	    /// DeleteNaid is a nullable decimal read from DELETE_NAID; the name is kept exactly as the
	    /// column spells it.
	    /// </summary>
	    private decimal? deleteNaid = default(decimal?);
	    public decimal? DeleteNaid
        {
            get { return deleteNaid; }
            set { deleteNaid = value; }
        }
	    private string dispatchOrSendMan = string.Empty;
	    public string DispatchOrSendMan
        {
            get { return dispatchOrSendMan; }
            set { dispatchOrSendMan = value; }
        }
	    /// <summary>
	    /// ScanManCode and ScanMan come from separate columns, and this class derives neither from
	    /// the other.
	    /// </summary>
	    private string scanManCode = string.Empty;
	    public string ScanManCode
        {
            get { return scanManCode; }
            set { scanManCode = value; }
        }
	    private string agentNo = string.Empty;
	    public string AgentNo
        {
            get { return agentNo; }
            set { agentNo = value; }
        }
	    private string agentName = string.Empty;
	    public string AgentName
        {
            get { return agentName; }
            set { agentName = value; }
        }
	    private string scanMan = string.Empty;
	    public string ScanMan
        {
            get { return scanMan; }
            set { scanMan = value; }
        }
	    /// <summary>
	    /// This is the last mapped property, and GetFrom reads it last, following the declaration
	    /// order.
	    /// </summary>
	    private decimal? deleteSiteId = default(decimal?);
	    public decimal? DeleteSiteId
        {
            get { return deleteSiteId; }
            set { deleteSiteId = value; }
        }
        #endregion

		#region Method

        /// <summary>
        /// Fills this instance from one data row and returns it. GetFromExpand runs first; then
        /// each column is read by the name in its Field string and converted to the property's
        /// type.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            // ScanSiteId and ScanProvinceId use ConvertToDecimal and every decimal? property uses
            // ConvertToNullableDecimal, so changing a property between nullable and non-nullable
            // means changing its converter call here to match.
            BillCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldBillCode]);
            ScanSiteId = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldScanSiteId]);
            ScanProvinceId = BaseBusinessLogic.ConvertToDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldScanProvinceId]);
            // ScanDate and RegisterDate use ConvertToDateTime and DeletDate uses
            // ConvertToNullableDateTime, matching their declared types.
            ScanDate = BaseBusinessLogic.ConvertToDateTime(dr[DRARELOR_SCAN_ZDELETEEntity.FieldScanDate]);
            DeletSour = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDeletSour]);
            DispatchId = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDispatchId]);
            PreOrNextStation = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldPreOrNextStation]);
            PreOrNexStaId = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldPreOrNexStaId]);
            FactWeight = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldFactWeight]);
            BlReturnBillId = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldBlReturnBillId]);
            PdaCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldPdaCode]);
            Piece = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldPiece]);
            DataFrom = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDataFrom]);
            RegisterDate = BaseBusinessLogic.ConvertToDateTime(dr[DRARELOR_SCAN_ZDELETEEntity.FieldRegisterDate]);
            FastType = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldFastType]);
            DeletDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDeletDate]);
            VolumeWeight = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldVolumeWeight]);
            TransfereBillCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldTransfereBillCode]);
            BlUntreadPieceId = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldBlUntreadPieceId]);
            DispatchSite = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDispatchSite]);
            // Each lookup uses a static field that is not readonly, so reassigning a Field string
            // anywhere changes which column every later GetFrom reads.
            DeleteName = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDeleteName]);
            Weight = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldWeight]);
            OwnerBagNo = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldOwnerBagNo]);
            // Assigns through the Class property, which writes the _class field.
            Class = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldClass]);
            ScanSite = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldScanSite]);
            CustomerName = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldCustomerName]);
            CarCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldCarCode]);
            DeleteSite = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDeleteSite]);
            Lwh = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldLwh]);
            ScanType = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldScanType]);
            GoodsType = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldGoodsType]);
            AgentSerial = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldAgentSerial]);
            Remark = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldRemark]);
            PrepProvinceId = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldPrepProvinceId]);
            DeleteNaid = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDeleteNaid]);
            DispatchOrSendMan = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDispatchOrSendMan]);
            ScanManCode = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldScanManCode]);
            AgentNo = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldAgentNo]);
            AgentName = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldAgentName]);
            ScanMan = BaseBusinessLogic.ConvertToString(dr[DRARELOR_SCAN_ZDELETEEntity.FieldScanMan]);
            DeleteSiteId = BaseBusinessLogic.ConvertToNullableDecimal(dr[DRARELOR_SCAN_ZDELETEEntity.FieldDeleteSiteId]);
            // The same instance comes back, so the caller's reference and the return value are one
            // object.
            return this;
        }
		#endregion

        #region 数据列名

        /// <summary>
        /// 表名。
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_ZDELETE";
        /// <summary>
        /// 数据列名。BILL_CODE
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";
        /// <summary>
        /// 数据列名。SCAN_SITE_ID
        /// </summary>
        public static string FieldScanSiteId = "SCAN_SITE_ID";
        /// <summary>
        /// 数据列名。SCAN_PROVINCE_ID
        /// </summary>
        public static string FieldScanProvinceId = "SCAN_PROVINCE_ID";
        /// <summary>
        /// 数据列名。SCAN_DATE
        /// </summary>
        public static string FieldScanDate = "SCAN_DATE";
        /// <summary>
        /// 数据列名。DELET_SOUR
        /// </summary>
        public static string FieldDeletSour = "DELET_SOUR";
        /// <summary>
        /// 数据列名。DISPATCH_ID
        /// </summary>
        public static string FieldDispatchId = "DISPATCH_ID";
        /// <summary>
        /// 数据列名。PRE_OR_NEXT_STATION
        /// </summary>
        public static string FieldPreOrNextStation = "PRE_OR_NEXT_STATION";
        /// <summary>
        /// 数据列名。PRE_OR_NEX_STA_ID
        /// </summary>
        public static string FieldPreOrNexStaId = "PRE_OR_NEX_STA_ID";
        /// <summary>
        /// 数据列名。FACT_WEIGHT
        /// </summary>
        public static string FieldFactWeight = "FACT_WEIGHT";
        /// <summary>
        /// 数据列名。BL_RETURN_BILL_ID
        /// </summary>
        public static string FieldBlReturnBillId = "BL_RETURN_BILL_ID";
        /// <summary>
        /// 数据列名。PDA_CODE
        /// </summary>
        public static string FieldPdaCode = "PDA_CODE";
        /// <summary>
        /// 数据列名。PIECE
        /// </summary>
        public static string FieldPiece = "PIECE";
        /// <summary>
        /// 数据列名。DATA_FROM
        /// </summary>
        public static string FieldDataFrom = "DATA_FROM";
        /// <summary>
        /// 数据列名。REGISTER_DATE
        /// </summary>
        public static string FieldRegisterDate = "REGISTER_DATE";
        /// <summary>
        /// 数据列名。FAST_TYPE
        /// </summary>
        public static string FieldFastType = "FAST_TYPE";
        /// <summary>
        /// 数据列名。DELET_DATE
        /// </summary>
        public static string FieldDeletDate = "DELET_DATE";
        /// <summary>
        /// 数据列名。VOLUME_WEIGHT
        /// </summary>
        public static string FieldVolumeWeight = "VOLUME_WEIGHT";
        /// <summary>
        /// 数据列名。TRANSFERE_BILL_CODE
        /// </summary>
        public static string FieldTransfereBillCode = "TRANSFERE_BILL_CODE";
        /// <summary>
        /// 数据列名。BL_UNTREAD_PIECE_ID
        /// </summary>
        public static string FieldBlUntreadPieceId = "BL_UNTREAD_PIECE_ID";
        /// <summary>
        /// 数据列名。DISPATCH_SITE
        /// </summary>
        public static string FieldDispatchSite = "DISPATCH_SITE";
        /// <summary>
        /// 数据列名。DELETE_NAME
        /// </summary>
        public static string FieldDeleteName = "DELETE_NAME";
        /// <summary>
        /// 数据列名。WEIGHT
        /// </summary>
        public static string FieldWeight = "WEIGHT";
        /// <summary>
        /// 数据列名。OWNER_BAG_NO
        /// </summary>
        public static string FieldOwnerBagNo = "OWNER_BAG_NO";
        /// <summary>
        /// 数据列名。CLASS
        /// </summary>
        public static string FieldClass = "CLASS";
        /// <summary>
        /// 数据列名。SCAN_SITE
        /// </summary>
        public static string FieldScanSite = "SCAN_SITE";
        /// <summary>
        /// 数据列名。CUSTOMER_NAME
        /// </summary>
        public static string FieldCustomerName = "CUSTOMER_NAME";
        /// <summary>
        /// 数据列名。CAR_CODE
        /// </summary>
        public static string FieldCarCode = "CAR_CODE";
        /// <summary>
        /// 数据列名。DELETE_SITE
        /// </summary>
        public static string FieldDeleteSite = "DELETE_SITE";
        /// <summary>
        /// 数据列名。LWH
        /// </summary>
        public static string FieldLwh = "LWH";
        /// <summary>
        /// 数据列名。SCAN_TYPE
        /// </summary>
        public static string FieldScanType = "SCAN_TYPE";
        /// <summary>
        /// 数据列名。GOODS_TYPE
        /// </summary>
        public static string FieldGoodsType = "GOODS_TYPE";
        /// <summary>
        /// 数据列名。AGENT_SERIAL
        /// </summary>
        public static string FieldAgentSerial = "AGENT_SERIAL";
        /// <summary>
        /// 数据列名。REMARK
        /// </summary>
        public static string FieldRemark = "REMARK";
        /// <summary>
        /// 数据列名。PREP_PROVINCE_ID
        /// </summary>
        public static string FieldPrepProvinceId = "PREP_PROVINCE_ID";
        /// <summary>
        /// 数据列名。DELETE_NAID
        /// </summary>
        public static string FieldDeleteNaid = "DELETE_NAID";
        /// <summary>
        /// 数据列名。DISPATCH_OR_SEND_MAN
        /// </summary>
        public static string FieldDispatchOrSendMan = "DISPATCH_OR_SEND_MAN";
        /// <summary>
        /// 数据列名。SCAN_MAN_CODE
        /// </summary>
        public static string FieldScanManCode = "SCAN_MAN_CODE";
        /// <summary>
        /// 数据列名。AGENT_NO
        /// </summary>
        public static string FieldAgentNo = "AGENT_NO";
        /// <summary>
        /// 数据列名。AGENT_NAME
        /// </summary>
        public static string FieldAgentName = "AGENT_NAME";
        /// <summary>
        /// 数据列名。SCAN_MAN
        /// </summary>
        public static string FieldScanMan = "SCAN_MAN";
        /// <summary>
        /// 数据列名。DELETE_SITE_ID
        /// </summary>
        public static string FieldDeleteSiteId = "DELETE_SITE_ID";

        #endregion
	}
}
