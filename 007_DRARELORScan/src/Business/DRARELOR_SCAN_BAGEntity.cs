/*
 * Holds one row of the DRARELOR_SCAN_BAG table as typed properties and fills them from a data row
 * by column name. The public static Field names are the column keys: GetFrom looks each one up in
 * the row, converts the raw value with a BaseBusinessLogic method matched to the property's type,
 * and stores the result through the property setter. A new entity starts with empty strings and
 * mostly null numbers, so it can be used before any row is loaded. GetFrom then overwrites every
 * property and returns the same instance it filled, not a new object.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;
namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// DRARELOR_SCAN_BAGEntity
    /// </summary>
    public partial class DRARELOR_SCAN_BAGEntity : BaseEntity
    {
        /// <summary>
        /// TableName and the Field constants are public, static and not readonly, so assigning any
        /// of them changes the name used by every entity of this type from then on. GetFrom reads
        /// them each time it is called, not once at construction.
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_BAG";
        /// <summary>
        /// Each Field constant below is the row key in exactly one assignment in GetFrom, and its
        /// string equals its own suffix. Adding a column therefore needs a constant, a backing
        /// field, a property and a GetFrom line, all kept in step.
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
        public static string FieldSCAN_DATE = "SCAN_DATE";
        public static string FieldDISPATCH_ID = "DISPATCH_ID";
        public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";
        public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
        public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";
        public static string FieldPDA_CODE = "PDA_CODE";
        public static string FieldPIECE = "PIECE";
        public static string FieldDATA_FROM = "DATA_FROM";
        public static string FieldREGISTER_DATE = "REGISTER_DATE";
        public static string FieldFAST_TYPE = "FAST_TYPE";
        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
        public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";
        public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        public static string FieldWEIGHT = "WEIGHT";
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
        public static string FieldCLASS = "CLASS";
        public static string FieldSCAN_SITE = "SCAN_SITE";
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
        public static string FieldCAR_CODE = "CAR_CODE";
        public static string FieldSCAN_TYPE = "SCAN_TYPE";
        public static string FieldLWH = "LWH";
        public static string FieldGOODS_TYPE = "GOODS_TYPE";
        public static string FieldAGENT_SERIAL = "AGENT_SERIAL";
        public static string FieldREMARK = "REMARK";
        public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";
        public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";
        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
        public static string FieldAGENT_NO = "AGENT_NO";
        public static string FieldAGENT_NAME = "AGENT_NAME";
        public static string FieldSCAN_MAN = "SCAN_MAN";
        public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
        public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
        public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
        public static string FieldCLASS_CODE = "CLASS_CODE";
        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";
        /// <summary>
        /// Backing fields hold the values behind the properties of the same name. The constructor
        /// gives the string and nullable fields explicit starting values; the non-nullable decimal
        /// and DateTime fields keep their defaults.
        /// </summary>
        string bILL_CODE;
        /// <summary>
        /// This is a plain decimal, unlike the nullable ones around it, so it can never hold "no
        /// value". A new entity has 0 here, and GetFrom fills it with ConvertToDecimal rather than
        /// ConvertToNullableDecimal.
        /// </summary>
        decimal sCAN_SITE_ID;
        decimal sCAN_PROVINCE_ID;
        /// <summary>
        /// The constructor does not set this, so until GetFrom runs it holds default(DateTime),
        /// which is DateTime.MinValue. The same is true of rEGISTER_DATE.
        /// </summary>
        DateTime sCAN_DATE;
        /// <summary>
        /// A nullable decimal can tell a missing value apart from zero. The constructor sets these
        /// to null, and GetFrom loads them with ConvertToNullableDecimal.
        /// </summary>
        decimal? dISPATCH_ID;
        string pRE_OR_NEXT_STATION;
        decimal? pRE_OR_NEX_STA_ID;
        decimal? fACT_WEIGHT;
        decimal? bL_RETURN_BILL_ID;
        string pDA_CODE;
        decimal? pIECE;
        string dATA_FROM;
        DateTime rEGISTER_DATE;
        string fAST_TYPE;
        decimal? vOLUME_WEIGHT;
        string tRANSFERE_BILL_CODE;
        decimal? bL_UNTREAD_PIECE_ID;
        string dISPATCH_SITE;
        decimal? wEIGHT;
        string oWNER_BAG_NO;
        string cLASS;
        string sCAN_SITE;
        string cUSTOMER_NAME;
        string cAR_CODE;
        string sCAN_TYPE;
        string lWH;
        string gOODS_TYPE;
        string aGENT_SERIAL;
        string rEMARK;
        decimal? pREP_PROVINCE_ID;
        string dISPATCH_OR_SEND_MAN;
        string sCAN_MAN_CODE;
        string aGENT_NO;
        string aGENT_NAME;
        string sCAN_MAN;
        string pRE_OR_NEX_STA_CODE;
        string sCAN_SITE_CODE;
        string dISPATCH_OR_SEND_MAN_CODE;
        string dISPATCH_CODE;
        string cLASS_CODE;
        string gOODS_TYPE_CODE;
        string fAST_TYPE_CODE;
        /// <summary>
        /// Every property backed by a field is a plain pass-through with no checks. A setter stores
        /// null strings, negative weights or any date unchanged.
        /// </summary>
        public string BILL_CODE
        {
            get { return bILL_CODE; }
            set { bILL_CODE = value; }
        }
        public decimal SCAN_SITE_ID
        {
            get { return sCAN_SITE_ID; }
            set { sCAN_SITE_ID = value; }
        }
        public decimal SCAN_PROVINCE_ID
        {
            get { return sCAN_PROVINCE_ID; }
            set { sCAN_PROVINCE_ID = value; }
        }
        /// <summary>
        /// SCAN_DATE and REGISTER_DATE are the only DateTime properties, and both are non-nullable.
        /// A caller that needs to know whether a date was ever loaded must track that separately,
        /// because the type cannot be null.
        /// </summary>
        public DateTime SCAN_DATE
        {
            get { return sCAN_DATE; }
            set { sCAN_DATE = value; }
        }
        public decimal? DISPATCH_ID
        {
            get { return dISPATCH_ID; }
            set { dISPATCH_ID = value; }
        }
        public string PRE_OR_NEXT_STATION
        {
            get { return pRE_OR_NEXT_STATION; }
            set { pRE_OR_NEXT_STATION = value; }
        }
        public decimal? PRE_OR_NEX_STA_ID
        {
            get { return pRE_OR_NEX_STA_ID; }
            set { pRE_OR_NEX_STA_ID = value; }
        }
        public decimal? FACT_WEIGHT
        {
            get { return fACT_WEIGHT; }
            set { fACT_WEIGHT = value; }
        }
        public decimal? BL_RETURN_BILL_ID
        {
            get { return bL_RETURN_BILL_ID; }
            set { bL_RETURN_BILL_ID = value; }
        }
        public string PDA_CODE
        {
            get { return pDA_CODE; }
            set { pDA_CODE = value; }
        }
        public decimal? PIECE
        {
            get { return pIECE; }
            set { pIECE = value; }
        }
        public string DATA_FROM
        {
            get { return dATA_FROM; }
            set { dATA_FROM = value; }
        }
        public DateTime REGISTER_DATE
        {
            get { return rEGISTER_DATE; }
            set { rEGISTER_DATE = value; }
        }
        public string FAST_TYPE
        {
            get { return fAST_TYPE; }
            set { fAST_TYPE = value; }
        }
        public decimal? VOLUME_WEIGHT
        {
            get { return vOLUME_WEIGHT; }
            set { vOLUME_WEIGHT = value; }
        }
        public string TRANSFERE_BILL_CODE
        {
            get { return tRANSFERE_BILL_CODE; }
            set { tRANSFERE_BILL_CODE = value; }
        }
        public decimal? BL_UNTREAD_PIECE_ID
        {
            get { return bL_UNTREAD_PIECE_ID; }
            set { bL_UNTREAD_PIECE_ID = value; }
        }
        public string DISPATCH_SITE
        {
            get { return dISPATCH_SITE; }
            set { dISPATCH_SITE = value; }
        }
        public decimal? WEIGHT
        {
            get { return wEIGHT; }
            set { wEIGHT = value; }
        }
        public string OWNER_BAG_NO
        {
            get { return oWNER_BAG_NO; }
            set { oWNER_BAG_NO = value; }
        }
        public string CLASS
        {
            get { return cLASS; }
            set { cLASS = value; }
        }
        public string SCAN_SITE
        {
            get { return sCAN_SITE; }
            set { sCAN_SITE = value; }
        }
        public string CUSTOMER_NAME
        {
            get { return cUSTOMER_NAME; }
            set { cUSTOMER_NAME = value; }
        }
        public string CAR_CODE
        {
            get { return cAR_CODE; }
            set { cAR_CODE = value; }
        }
        public string SCAN_TYPE
        {
            get { return sCAN_TYPE; }
            set { sCAN_TYPE = value; }
        }
        public string LWH
        {
            get { return lWH; }
            set { lWH = value; }
        }
        public string GOODS_TYPE
        {
            get { return gOODS_TYPE; }
            set { gOODS_TYPE = value; }
        }
        public string AGENT_SERIAL
        {
            get { return aGENT_SERIAL; }
            set { aGENT_SERIAL = value; }
        }
        public string REMARK
        {
            get { return rEMARK; }
            set { rEMARK = value; }
        }
        public decimal? PREP_PROVINCE_ID
        {
            get { return pREP_PROVINCE_ID; }
            set { pREP_PROVINCE_ID = value; }
        }
        public string DISPATCH_OR_SEND_MAN
        {
            get { return dISPATCH_OR_SEND_MAN; }
            set { dISPATCH_OR_SEND_MAN = value; }
        }
        public string SCAN_MAN_CODE
        {
            get { return sCAN_MAN_CODE; }
            set { sCAN_MAN_CODE = value; }
        }
        public string AGENT_NO
        {
            get { return aGENT_NO; }
            set { aGENT_NO = value; }
        }
        public string AGENT_NAME
        {
            get { return aGENT_NAME; }
            set { aGENT_NAME = value; }
        }
        public string SCAN_MAN
        {
            get { return sCAN_MAN; }
            set { sCAN_MAN = value; }
        }
        public string PRE_OR_NEX_STA_CODE
        {
            get { return pRE_OR_NEX_STA_CODE; }
            set { pRE_OR_NEX_STA_CODE = value; }
        }
        public string SCAN_SITE_CODE
        {
            get { return sCAN_SITE_CODE; }
            set { sCAN_SITE_CODE = value; }
        }
        public string DISPATCH_OR_SEND_MAN_CODE
        {
            get { return dISPATCH_OR_SEND_MAN_CODE; }
            set { dISPATCH_OR_SEND_MAN_CODE = value; }
        }
        public string DISPATCH_CODE
        {
            get { return dISPATCH_CODE; }
            set { dISPATCH_CODE = value; }
        }
        public string CLASS_CODE
        {
            get { return cLASS_CODE; }
            set { cLASS_CODE = value; }
        }
        public string GOODS_TYPE_CODE
        {
            get { return gOODS_TYPE_CODE; }
            set { gOODS_TYPE_CODE = value; }
        }
        public string FAST_TYPE_CODE
        {
            get { return fAST_TYPE_CODE; }
            set { fAST_TYPE_CODE = value; }
        }
        /// <summary>
        /// Unlike the others, this is an auto-property with no backing field and can be set only
        /// from inside this assembly. The constructor does not touch it, so it stays null until
        /// GetFrom or internal code assigns it.
        /// </summary>
        public string ON_ERROR_INFO { get; internal set; }
        /// <summary>
        /// Fills this instance from dr and returns it, so the caller gets back the same object.
        /// Each value goes through its property setter and ends up in the matching backing field.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Runs before any column is read. If it assigns one of the properties below, the
            // column value on the following lines replaces it; only state outside these properties
            // keeps what it sets.
            GetFromExpand(dr);
            // String columns go through ConvertToString, and the result replaces the string.Empty
            // the constructor put there.
            this.BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            // SCAN_SITE_ID and SCAN_PROVINCE_ID use ConvertToDecimal because their properties are
            // non-nullable. The other numeric columns use ConvertToNullableDecimal, so their
            // property type can carry a missing value.
            this.SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            this.SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            // Both date columns use ConvertToDateTime and go into non-nullable properties.
            this.SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            this.DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
            this.PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
            this.PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
            this.FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
            this.BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
            this.PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
            this.PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            this.DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            this.REGISTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
            this.FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
            this.VOLUME_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldVOLUME_WEIGHT]);
            this.TRANSFERE_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTRANSFERE_BILL_CODE]);
            this.BL_UNTREAD_PIECE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_UNTREAD_PIECE_ID]);
            this.DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            this.WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWEIGHT]);
            this.OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            this.CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
            // SCAN_SITE, SCAN_SITE_ID and SCAN_SITE_CODE are three separate columns, each read on
            // its own. Nothing in this class checks that they agree, and the same is true of the
            // other name, id and code groups, such as the dispatch and station fields.
            this.SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            this.CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            this.CAR_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
            this.SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            this.LWH = BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
            this.GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            this.AGENT_SERIAL = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
            this.REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            this.PREP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
            this.DISPATCH_OR_SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
            this.SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
            this.AGENT_NO = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NO]);
            this.AGENT_NAME = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
            this.SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            this.PRE_OR_NEX_STA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
            this.SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            this.DISPATCH_OR_SEND_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
            this.DISPATCH_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
            this.CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            this.GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            this.FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            // Read last and stored through the internal setter, which this method can use because
            // it belongs to the same class.
            this.ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            return this;
        }
        /// <summary>
        /// Gives a new entity usable starting values, so string members such as Length can be
        /// called on any field-backed string property without a null check before a row is loaded.
        /// </summary>
        public DRARELOR_SCAN_BAGEntity()
        {
            // Only string and nullable fields are assigned here. sCAN_SITE_ID and sCAN_PROVINCE_ID
            // stay 0, sCAN_DATE and rEGISTER_DATE stay DateTime.MinValue, and the ON_ERROR_INFO
            // property stays null.
            this.bILL_CODE = string.Empty;
            this.dISPATCH_ID = null;
            this.pRE_OR_NEXT_STATION = string.Empty;
            this.pRE_OR_NEX_STA_ID = null;
            // This is the only nullable decimal that starts at 0; every other one starts at null.
            // As a result, FACT_WEIGHT.HasValue is true on a new entity, while WEIGHT and
            // VOLUME_WEIGHT report no value. Setting it to null would change that for any code
            // testing HasValue.
            this.fACT_WEIGHT = 0;
            this.bL_RETURN_BILL_ID = null;
            this.pDA_CODE = string.Empty;
            this.pIECE = null;
            this.dATA_FROM = string.Empty;
            this.fAST_TYPE = string.Empty;
            this.vOLUME_WEIGHT = null;
            this.tRANSFERE_BILL_CODE = string.Empty;
            this.bL_UNTREAD_PIECE_ID = null;
            this.dISPATCH_SITE = string.Empty;
            this.wEIGHT = null;
            this.oWNER_BAG_NO = string.Empty;
            this.cLASS = string.Empty;
            this.sCAN_SITE = string.Empty;
            this.cUSTOMER_NAME = string.Empty;
            this.cAR_CODE = string.Empty;
            this.sCAN_TYPE = string.Empty;
            this.lWH = string.Empty;
            this.gOODS_TYPE = string.Empty;
            this.aGENT_SERIAL = string.Empty;
            this.rEMARK = string.Empty;
            this.pREP_PROVINCE_ID = null;
            this.dISPATCH_OR_SEND_MAN = string.Empty;
            this.sCAN_MAN_CODE = string.Empty;
            this.aGENT_NO = string.Empty;
            this.aGENT_NAME = string.Empty;
            this.sCAN_MAN = string.Empty;
            this.pRE_OR_NEX_STA_CODE = string.Empty;
            this.sCAN_SITE_CODE = string.Empty;
            this.dISPATCH_OR_SEND_MAN_CODE = string.Empty;
            this.dISPATCH_CODE = string.Empty;
            this.cLASS_CODE = string.Empty;
            this.gOODS_TYPE_CODE = string.Empty;
            this.fAST_TYPE_CODE = string.Empty;
        }
    }
}
