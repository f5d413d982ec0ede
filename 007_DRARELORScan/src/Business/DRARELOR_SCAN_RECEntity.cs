/*
 * Maps one row of the DRARELOR_SCAN_REC table onto a plain object with one property per column.
 * Every column name is kept as a public static string, and GetFrom uses those strings as keys to
 * read an IDataRow and convert each value into the matching property. The constructor sets string
 * properties to empty strings and most numeric properties to null before any row is loaded.
 * GetFrom returns the same instance it filled, so loading works on an object that was already
 * built.
 */
using System;
using System.Data.SqlClient;
using DotNet.Utilities;
using DotNet.Model;
namespace DRARELOR.Scan.Business
{
	/// <summary>
	/// Derives from BaseEntity and overrides its GetFrom hook, which supplies the row-to-object
	/// step for this table. Most of the class is pass-through state: the properties add no
	/// validation, so any value a caller or a row supplies is stored as given.
	/// </summary>
	public class DRARELOR_SCAN_RECEntity : BaseEntity
	{
		/// <summary>
		/// Holds the table name next to the column names, so callers can build queries from one
		/// place instead of repeating literals.
		/// </summary>
		public static string TableName = "DRARELOR_SCAN_REC";
		/// <summary>
		/// Each Field constant holds the exact column name used as the key into the data row in
		/// GetFrom. Renaming a column means changing only the string value here, because GetFrom
		/// reads through these constants. These are static fields without readonly, so a new value
		/// assigned at run time changes the column every later GetFrom call reads.
		/// </summary>
		public static string FieldBILL_CODE = "BILL_CODE";
		public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
		public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
		public static string FieldSCAN_DATE = "SCAN_DATE";
		public static string FieldDISPATCH_ID = "DISPATCH_ID";
		public static string FieldPAIJIAN_FEE = "PAIJIAN_FEE";
		public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";
		/// <summary>
		/// The spelling PRE_OR_NEX_STA_ID differs from PRE_OR_NEXT_STATION on the line above, and
		/// the string must match the column as written, not a tidied form of it.
		/// </summary>
		public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";
		public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
		public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";
		public static string FieldTRANSFER_FEE = "TRANSFER_FEE";
		public static string FieldPDA_CODE = "PDA_CODE";
		public static string FieldPIECE = "PIECE";
		public static string FieldDATA_FROM = "DATA_FROM";
		public static string FieldREGISTER_DATE = "REGISTER_DATE";
		public static string FieldFAST_TYPE = "FAST_TYPE";
		public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
		/// <summary>
		/// TRANSFERE_BILL_CODE is spelled this way in both the constant and the property, and
		/// GetFrom looks up the column by this exact string.
		/// </summary>
		public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";
		public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";
		public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
		public static string FieldWEIGHT = "WEIGHT";
		public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
		public static string FieldCLASS = "CLASS";
		public static string FieldSCAN_SITE = "SCAN_SITE";
		public static string FieldCUSTOMER_ID = "CUSTOMER_ID";
		public static string FieldCUSTOMER_CODE = "CUSTOMER_CODE";
		public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
		public static string FieldSCAN_FEE = "SCAN_FEE";
		public static string FieldCAR_CODE = "CAR_CODE";
		public static string FieldLWH = "LWH";
		public static string FieldSCAN_TYPE = "SCAN_TYPE";
		public static string FieldGOODS_TYPE = "GOODS_TYPE";
		public static string FieldAGENT_SERIAL = "AGENT_SERIAL";
		public static string FieldREMARK = "REMARK";
		public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";
		public static string FieldDISPATCH_OR_SEND_MAN_ID = "DISPATCH_OR_SEND_MAN_ID";
		public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
		public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";
		public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
		public static string FieldAGENT_NO = "AGENT_NO";
		public static string FieldAGENT_NAME = "AGENT_NAME";
		public static string FieldSCAN_MAN = "SCAN_MAN";
		public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
		public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
		public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
		public static string FieldCLASS_CODE = "CLASS_CODE";
		public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
		public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
		/// <summary>
		/// REAL_NAME_STATUS and ON_ERROR_INFO are the last two keys GetFrom reads, so a row used
		/// with this class must carry both of them in addition to the scan columns above.
		/// </summary>
		public static string FieldREAL_NAME_STATUS = "REAL_NAME_STATUS";
		public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";
        /// <summary>
        /// Backing fields for the properties below. The C# type chosen for each one decides whether
        /// a missing value can be held: string fields and decimal? fields can be null, while the
        /// decimal and DateTime fields always hold a value.
        /// </summary>
        private string bILL_CODE;
        /// <summary>
        /// SCAN_SITE_ID and SCAN_PROVINCE_ID are plain decimal, and the constructor does not set
        /// them, so a new entity starts with both at 0 until a row is loaded.
        /// </summary>
        private decimal sCAN_SITE_ID;
        private decimal sCAN_PROVINCE_ID;
        /// <summary>
        /// SCAN_DATE is a non-nullable DateTime that the constructor leaves untouched, so before
        /// loading it holds DateTime.MinValue rather than an empty marker.
        /// </summary>
        private DateTime sCAN_DATE;
        /// <summary>
        /// From here on, numeric fields are decimal?, so null can stand for an absent value. The
        /// constructor sets almost all of them to null.
        /// </summary>
        private decimal? dISPATCH_ID;
        private decimal? pAIJIAN_FEE;
        private string pRE_OR_NEXT_STATION;
        private decimal? pRE_OR_NEX_STA_ID;
        private decimal? fACT_WEIGHT;
        private decimal? bL_RETURN_BILL_ID;
        private decimal? tRANSFER_FEE;
        private string pDA_CODE;
        private decimal? pIECE;
        private string dATA_FROM;
        /// <summary>
        /// REGISTER_DATE, like SCAN_DATE, is a non-nullable DateTime with no value set in the
        /// constructor, so it also starts at DateTime.MinValue.
        /// </summary>
        private DateTime rEGISTER_DATE;
        private string fAST_TYPE;
        private decimal? vOLUME_WEIGHT;
        private string tRANSFERE_BILL_CODE;
        private decimal? bL_UNTREAD_PIECE_ID;
        private string dISPATCH_SITE;
        private decimal? wEIGHT;
        private string oWNER_BAG_NO;
        private string cLASS;
        private string sCAN_SITE;
        private decimal? cUSTOMER_ID;
        private string cUSTOMER_CODE;
        /// <summary>
        /// Backs REAL_NAME_STATUS. Its lower-case name breaks the pattern of the other fields, so a
        /// search for the property name in camel form will not find it.
        /// </summary>
        private string real_name_status;
        private string cUSTOMER_NAME;
        private decimal? sCAN_FEE;
        private string cAR_CODE;
        private string lWH;
        private string sCAN_TYPE;
        private string gOODS_TYPE;
        private string aGENT_SERIAL;
        private string rEMARK;
        private decimal? pREP_PROVINCE_ID;
        private decimal? dISPATCH_OR_SEND_MAN_ID;
        private string dISPATCH_OR_SEND_MAN_CODE;
        private string dISPATCH_OR_SEND_MAN;
        private string sCAN_MAN_CODE;
        private string aGENT_NO;
        private string aGENT_NAME;
        private string sCAN_MAN;
        private string pRE_OR_NEX_STA_CODE;
        private string sCAN_SITE_CODE;
        private string dISPATCH_CODE;
        private string cLASS_CODE;
        private string gOODS_TYPE_CODE;
        private string fAST_TYPE_CODE;

        /// <summary>
        /// Each property below is a bare get/set over its backing field. Nothing is trimmed,
        /// checked or converted here; all conversion happens in GetFrom.
        /// </summary>
        public string BILL_CODE
        {
            get { return bILL_CODE; }
            set { bILL_CODE = value; }
        }
        /// <summary>
        /// Because this property is non-nullable decimal, code that reads it cannot tell a loaded 0
        /// from a row that was never loaded.
        /// </summary>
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
        public decimal? PAIJIAN_FEE
        {
            get { return pAIJIAN_FEE; }
            set { pAIJIAN_FEE = value; }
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
        public decimal? TRANSFER_FEE
        {
            get { return tRANSFER_FEE; }
            set { tRANSFER_FEE = value; }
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
        /// <summary>
        /// Same default rule as SCAN_DATE: an entity that was only constructed reports
        /// DateTime.MinValue here.
        /// </summary>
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
        public decimal? CUSTOMER_ID
        {
            get { return cUSTOMER_ID; }
            set { cUSTOMER_ID = value; }
        }
        public string CUSTOMER_CODE
        {
            get { return cUSTOMER_CODE; }
            set { cUSTOMER_CODE = value; }
        }
        /// <summary>
        /// Exposes the lower-case real_name_status field under the same name as its column
        /// constant.
        /// </summary>
        public string REAL_NAME_STATUS
        {
            get { return real_name_status; }
            set { real_name_status = value; }
        }
        public string CUSTOMER_NAME
        {
            get { return cUSTOMER_NAME; }
            set { cUSTOMER_NAME = value; }
        }
        public decimal? SCAN_FEE
        {
            get { return sCAN_FEE; }
            set { sCAN_FEE = value; }
        }
        public string CAR_CODE
        {
            get { return cAR_CODE; }
            set { cAR_CODE = value; }
        }
        public string LWH
        {
            get { return lWH; }
            set { lWH = value; }
        }
        public string SCAN_TYPE
        {
            get { return sCAN_TYPE; }
            set { sCAN_TYPE = value; }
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
        public decimal? DISPATCH_OR_SEND_MAN_ID
        {
            get { return dISPATCH_OR_SEND_MAN_ID; }
            set { dISPATCH_OR_SEND_MAN_ID = value; }
        }
        public string DISPATCH_OR_SEND_MAN_CODE
        {
            get { return dISPATCH_OR_SEND_MAN_CODE; }
            set { dISPATCH_OR_SEND_MAN_CODE = value; }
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
        /// ON_ERROR_INFO is an auto-property with no explicit backing field, and the constructor
        /// never assigns it, so it stays null until GetFrom or a caller sets it. Every other string
        /// property starts as an empty string.
        /// </summary>
        public string ON_ERROR_INFO { get; set; }

        /// <summary>
        /// Fills this instance from one data row and returns the same object rather than a copy.
        /// Each line reads the column named by a Field constant and passes it to the
        /// BaseBusinessLogic converter that matches the property's type: ConvertToString for text,
        /// ConvertToDecimal or ConvertToDateTime for the four non-nullable members, and
        /// ConvertToNullableDecimal for the decimal? members.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before any column is read. If it sets any of the properties
            // below, the assignments that follow replace those values.
            this.GetFromExpand(dr);
            // Assigning through the properties rather than the fields keeps GetFrom working if a
            // setter later gains logic. As written, the effect is the same as writing the fields
            // directly.
            this.BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            // Uses the non-nullable converter because SCAN_SITE_ID is plain decimal. Switching the
            // property to decimal? would also mean switching this call to
            // ConvertToNullableDecimal.
            this.SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            this.SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            // SCAN_DATE and REGISTER_DATE are the only members converted to DateTime, and both go
            // into non-nullable properties.
            this.SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            // Nullable numeric columns use ConvertToNullableDecimal so the result fits a decimal?
            // property. The same pattern repeats for every decimal? member below.
            this.DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
            this.PAIJIAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPAIJIAN_FEE]);
            this.PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
            this.PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
            // FACT_WEIGHT is overwritten here with whatever the converter returns, which replaces
            // the 0 the constructor gave it.
            this.FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
            this.BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
            this.TRANSFER_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRANSFER_FEE]);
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
            this.SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            this.CUSTOMER_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCUSTOMER_ID]);
            this.CUSTOMER_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_CODE]);
            this.CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            this.SCAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCAN_FEE]);
            this.CAR_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
            this.LWH = BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
            this.SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            this.GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            this.AGENT_SERIAL = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
            this.REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            this.PREP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
            this.DISPATCH_OR_SEND_MAN_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_OR_SEND_MAN_ID]);
            this.DISPATCH_OR_SEND_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
            this.DISPATCH_OR_SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
            this.SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
            this.AGENT_NO = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NO]);
            this.AGENT_NAME = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
            this.SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            this.PRE_OR_NEX_STA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
            this.SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            this.DISPATCH_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
            this.CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            this.GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            this.FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            // REAL_NAME_STATUS is read after the scan columns, and its key comes from
            // FieldREAL_NAME_STATUS like every other line.
            this.REAL_NAME_STATUS = BaseBusinessLogic.ConvertToString(dr[FieldREAL_NAME_STATUS]);
            // ON_ERROR_INFO is read from the row like any other column, so the row must provide an
            // ON_ERROR_INFO key even though no other member here depends on it.
            this.ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            // Returning this lets a caller load a row and keep using the result as a BaseEntity in
            // one expression.
            return this;
        }
        /// <summary>
        /// Sets defaults before any row is loaded. String fields become empty strings and most
        /// decimal? fields become null. The four non-nullable value-type fields and the
        /// ON_ERROR_INFO auto-property are not listed, so they keep their type defaults: 0,
        /// DateTime.MinValue and null.
        /// </summary>
        public DRARELOR_SCAN_RECEntity()
        {
            bILL_CODE = string.Empty;
            // Setting a decimal? to null only restates its default value. The explicit list still
            // shows which members start with no value.
            dISPATCH_ID = null;
            pAIJIAN_FEE = null;
            pRE_OR_NEXT_STATION = string.Empty;
            pRE_OR_NEX_STA_ID = null;
            // FACT_WEIGHT is the one decimal? field set to 0 instead of null, so on a fresh entity
            // FACT_WEIGHT.HasValue is true and its value is 0. Code that checks it for null before
            // loading will not see null.
            fACT_WEIGHT = new decimal();
            bL_RETURN_BILL_ID = null;
            tRANSFER_FEE = null;
            pDA_CODE = string.Empty;
            pIECE = null;
            dATA_FROM = string.Empty;
            fAST_TYPE = string.Empty;
            vOLUME_WEIGHT = null;
            tRANSFERE_BILL_CODE = string.Empty;
            bL_UNTREAD_PIECE_ID = null;
            dISPATCH_SITE = string.Empty;
            wEIGHT = null;
            oWNER_BAG_NO = string.Empty;
            cLASS = string.Empty;
            sCAN_SITE = string.Empty;
            cUSTOMER_ID = null;
            cUSTOMER_CODE = string.Empty;
            // real_name_status is set among the customer fields to match where it is declared, not
            // where its property or constant appears.
            real_name_status = string.Empty;
            cUSTOMER_NAME = string.Empty;
            sCAN_FEE = null;
            cAR_CODE = string.Empty;
            lWH = string.Empty;
            sCAN_TYPE = string.Empty;
            gOODS_TYPE = string.Empty;
            aGENT_SERIAL = string.Empty;
            rEMARK = string.Empty;
            pREP_PROVINCE_ID = null;
            dISPATCH_OR_SEND_MAN_ID = null;
            dISPATCH_OR_SEND_MAN_CODE = string.Empty;
            dISPATCH_OR_SEND_MAN = string.Empty;
            sCAN_MAN_CODE = string.Empty;
            aGENT_NO = string.Empty;
            aGENT_NAME = string.Empty;
            sCAN_MAN = string.Empty;
            pRE_OR_NEX_STA_CODE = string.Empty;
            sCAN_SITE_CODE = string.Empty;
            dISPATCH_CODE = string.Empty;
            cLASS_CODE = string.Empty;
            gOODS_TYPE_CODE = string.Empty;
            // This is the last default set. A field added to the class will start at its type
            // default unless a line is added here, and it will stay unloaded unless a matching
            // Field constant and GetFrom line are added too.
            fAST_TYPE_CODE = string.Empty;
        }
	}
}
