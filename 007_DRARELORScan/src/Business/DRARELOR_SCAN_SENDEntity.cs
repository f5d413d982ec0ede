/*
 * Maps one row of the DRARELOR_SCAN_SEND table onto an object with one property per column, built
 * on BaseEntity. Each column name is kept in a static Field* string, and GetFrom uses those same
 * strings as keys into an IDataRow, converting each value through a BaseBusinessLogic helper
 * chosen by the property's type. The constructor gives starting values (empty strings, null, or
 * zero), and GetFrom then overwrites every property declared here from the row, after first
 * calling the inherited GetFromExpand. GetFrom hands back the same instance it filled, not a new
 * one.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;


/// <summary>
///DRARELOR_SCAN_SENDEntity
///um˛Ů×÷ĘµĚĺŁ¬Ňýóµ˝ÄŁĐÍĎÂÔŘ
/// </summary>
namespace DRARELOR.Scan.Business
{
    /// <summary>
    /// The class overrides BaseEntity's protected GetFrom hook. The Field* keys, the private
    /// fields, the properties, the GetFrom reads and the constructor assignments all walk one list
    /// of columns in the same order, so adding a column means touching each of these places.
    /// </summary>
    public class DRARELOR_SCAN_SENDEntity : BaseEntity
    {
        #region Model
        /// <summary>
        /// ±íĂű : DRARELOR_SCAN_SEND
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_SEND";

        /// <summary>
        /// Each Field* constant is the exact key GetFrom passes to the row indexer, and it feeds
        /// the property of the same name without the Field prefix. A column renamed in the table
        /// needs only this string changed for loading to keep working.
        /// </summary>
        public static string FieldSCAN_SITE = "SCAN_SITE";//ŃľĐˇÓĐżÓÎ»ĎÂ
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
        public static string FieldSCAN_DATE = "SCAN_DATE";
        public static string FieldREGISTER_DATE = "REGISTER_DATE";
        public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
        public static string FieldPIECE = "PIECE";
        public static string FieldWEIGHT = "WEIGHT";
        public static string FieldGOODS_TYPE = "GOODS_TYPE";
        public static string FieldFAST_TYPE = "FAST_TYPE";
        public static string FieldCLASS = "CLASS";
        public static string FieldDISPATCH_ID = "DISPATCH_ID";
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        public static string FieldLWH = "LWH";
        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
        public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";
        public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";
        public static string FieldPDA_CODE = "PDA_CODE";
        public static string FieldDATA_FROM = "DATA_FROM";
        public static string FieldCAR_CODE = "CAR_CODE";
        public static string FieldREMARK = "REMARK";
        public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";
        public static string FieldAGENT_NO = "AGENT_NO";
        public static string FieldAGENT_NAME = "AGENT_NAME";
        public static string FieldAGENT_SERIAL = "AGENT_SERIAL";
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
        public static string FieldBILL_CODE = "BILL_CODE";
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
        public static string FieldSCAN_TYPE = "SCAN_TYPE";
        public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";
        public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";
        public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";
        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
        public static string FieldSCAN_MAN = "SCAN_MAN";
        public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
        public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
        public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
        public static string FieldCLASS_CODE = "CLASS_CODE";
        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
        /// <summary>
        /// FieldON_ERROR_INFO is the one key whose property has no private backing field below; its
        /// value lives in the auto-property ON_ERROR_INFO instead.
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";//ŃľĐˇÓĐżÓÎ»ĎÂ

        /// <summary>
        /// The CLR type of each backing field decides how GetFrom converts its column: string
        /// fields use ConvertToString, plain decimal fields use ConvertToDecimal, DateTime fields
        /// use ConvertToDateTime and decimal? fields use ConvertToNullableDecimal.
        /// </summary>
        private string sCAN_SITE;
        /// <summary>
        /// SCAN_SITE_ID and SCAN_PROVINCE_ID are plain decimal, unlike the other ids, so they
        /// cannot hold null. The constructor does not set them, so a fresh entity reports 0 for
        /// both until GetFrom runs.
        /// </summary>
        private decimal sCAN_SITE_ID;
        private decimal sCAN_PROVINCE_ID;
        /// <summary>
        /// SCAN_DATE and REGISTER_DATE are also left alone by the constructor, so a new entity
        /// holds DateTime.MinValue in both rather than an empty or null value.
        /// </summary>
        private DateTime sCAN_DATE;
        private DateTime rEGISTER_DATE;
        private string dISPATCH_OR_SEND_MAN;
        private string cUSTOMER_NAME;
        /// <summary>
        /// The decimal? fields such as this one can carry null, and the constructor uses null as
        /// their starting value, so HasValue tells a caller whether a number was ever set or
        /// loaded.
        /// </summary>
        private decimal? pIECE;
        private decimal? wEIGHT;
        private string gOODS_TYPE;
        private string fAST_TYPE;
        private string cLASS;
        private decimal? dISPATCH_ID;
        private string dISPATCH_SITE;
        private string lWH;
        private decimal? vOLUME_WEIGHT;
        private decimal? bL_RETURN_BILL_ID;
        private decimal? bL_UNTREAD_PIECE_ID;
        private string pDA_CODE;
        private string dATA_FROM;
        private string cAR_CODE;
        private string rEMARK;
        private string tRANSFERE_BILL_CODE;
        private string aGENT_NO;
        private string aGENT_NAME;
        private string aGENT_SERIAL;
        /// <summary>
        /// Declared nullable like WEIGHT, but started at 0 rather than null by the constructor; see
        /// the assignment there.
        /// </summary>
        private decimal? fACT_WEIGHT;
        private string bILL_CODE;
        private string oWNER_BAG_NO;
        private string sCAN_TYPE;
        private string pRE_OR_NEXT_STATION;
        private decimal? pRE_OR_NEX_STA_ID;
        private decimal? pREP_PROVINCE_ID;
        private string sCAN_MAN_CODE;
        private string sCAN_MAN;
        private string pRE_OR_NEX_STA_CODE;
        private string sCAN_SITE_CODE;
        private string dISPATCH_OR_SEND_MAN_CODE;
        private string dISPATCH_CODE;
        private string cLASS_CODE;
        private string gOODS_TYPE_CODE;
        private string fAST_TYPE_CODE;

        /// <summary>
        /// Every property here is a plain pass-through with no checks or conversion. Any value,
        /// including null for the string properties, is stored exactly as given and returned
        /// unchanged.
        /// </summary>
        public string SCAN_SITE
        {
            set { sCAN_SITE  = value; }
            get { return sCAN_SITE; }
        }

        public decimal SCAN_SITE_ID
        {
            set { sCAN_SITE_ID  = value; }
            get { return sCAN_SITE_ID; }
        }

        public decimal SCAN_PROVINCE_ID
        {
            set { sCAN_PROVINCE_ID  = value; }
            get { return sCAN_PROVINCE_ID; }
        }

        public DateTime SCAN_DATE
        {
            set { sCAN_DATE  = value; }
            get { return sCAN_DATE; }
        }

        public DateTime REGISTER_DATE
        {
            set { rEGISTER_DATE  = value; }
            get { return rEGISTER_DATE; }
        }

        public string DISPATCH_OR_SEND_MAN
        {
            set { dISPATCH_OR_SEND_MAN  = value; }
            get { return dISPATCH_OR_SEND_MAN; }
        }

        public string CUSTOMER_NAME
        {
            set { cUSTOMER_NAME  = value; }
            get { return cUSTOMER_NAME; }
        }

        public decimal? PIECE
        {
            set { pIECE  = value; }
            get { return pIECE; }
        }

        public decimal? WEIGHT
        {
            set { wEIGHT  = value; }
            get { return wEIGHT; }
        }

        public string GOODS_TYPE
        {
            set { gOODS_TYPE  = value; }
            get { return gOODS_TYPE; }
        }

        public string FAST_TYPE
        {
            set { fAST_TYPE  = value; }
            get { return fAST_TYPE; }
        }

        public string CLASS
        {
            set { cLASS  = value; }
            get { return cLASS; }
        }

        public decimal? DISPATCH_ID
        {
            set { dISPATCH_ID  = value; }
            get { return dISPATCH_ID; }
        }

        public string DISPATCH_SITE
        {
            set { dISPATCH_SITE  = value; }
            get { return dISPATCH_SITE; }
        }

        public string LWH
        {
            set { lWH  = value; }
            get { return lWH; }
        }

        public decimal? VOLUME_WEIGHT
        {
            set { vOLUME_WEIGHT  = value; }
            get { return vOLUME_WEIGHT; }
        }

        public decimal? BL_RETURN_BILL_ID
        {
            set { bL_RETURN_BILL_ID  = value; }
            get { return bL_RETURN_BILL_ID; }
        }

        public decimal? BL_UNTREAD_PIECE_ID
        {
            set { bL_UNTREAD_PIECE_ID  = value; }
            get { return bL_UNTREAD_PIECE_ID; }
        }

        public string PDA_CODE
        {
            set { pDA_CODE  = value; }
            get { return pDA_CODE; }
        }

        public string DATA_FROM
        {
            set { dATA_FROM  = value; }
            get { return dATA_FROM; }
        }

        public string CAR_CODE
        {
            set { cAR_CODE  = value; }
            get { return cAR_CODE; }
        }

        public string REMARK
        {
            set { rEMARK  = value; }
            get { return rEMARK; }
        }

        public string TRANSFERE_BILL_CODE
        {
            set { tRANSFERE_BILL_CODE  = value; }
            get { return tRANSFERE_BILL_CODE; }
        }

        public string AGENT_NO
        {
            set { aGENT_NO  = value; }
            get { return aGENT_NO; }
        }

        public string AGENT_NAME
        {
            set { aGENT_NAME  = value; }
            get { return aGENT_NAME; }
        }

        public string AGENT_SERIAL
        {
            set { aGENT_SERIAL  = value; }
            get { return aGENT_SERIAL; }
        }

        public decimal? FACT_WEIGHT
        {
            set { fACT_WEIGHT  = value; }
            get { return fACT_WEIGHT; }
        }

        public string BILL_CODE
        {
            set { bILL_CODE  = value; }
            get { return bILL_CODE; }
        }

        public string OWNER_BAG_NO
        {
            set { oWNER_BAG_NO  = value; }
            get { return oWNER_BAG_NO; }
        }

        public string SCAN_TYPE
        {
            set { sCAN_TYPE  = value; }
            get { return sCAN_TYPE; }
        }

        public string PRE_OR_NEXT_STATION
        {
            set { pRE_OR_NEXT_STATION  = value; }
            get { return pRE_OR_NEXT_STATION; }
        }

        public decimal? PRE_OR_NEX_STA_ID
        {
            set { pRE_OR_NEX_STA_ID  = value; }
            get { return pRE_OR_NEX_STA_ID; }
        }

        public decimal? PREP_PROVINCE_ID
        {
            set { pREP_PROVINCE_ID  = value; }
            get { return pREP_PROVINCE_ID; }
        }

        public string SCAN_MAN_CODE
        {
            set { sCAN_MAN_CODE  = value; }
            get { return sCAN_MAN_CODE; }
        }

        public string SCAN_MAN
        {
            set { sCAN_MAN  = value; }
            get { return sCAN_MAN; }
        }

        public string PRE_OR_NEX_STA_CODE
        {
            set { pRE_OR_NEX_STA_CODE  = value; }
            get { return pRE_OR_NEX_STA_CODE; }
        }

        public string SCAN_SITE_CODE
        {
            set { sCAN_SITE_CODE  = value; }
            get { return sCAN_SITE_CODE; }
        }

        public string DISPATCH_OR_SEND_MAN_CODE
        {
            set { dISPATCH_OR_SEND_MAN_CODE  = value; }
            get { return dISPATCH_OR_SEND_MAN_CODE; }
        }

        public string DISPATCH_CODE
        {
            set { dISPATCH_CODE  = value; }
            get { return dISPATCH_CODE; }
        }

        public string CLASS_CODE
        {
            set { cLASS_CODE  = value; }
            get { return cLASS_CODE; }
        }

        public string GOODS_TYPE_CODE
        {
            set { gOODS_TYPE_CODE  = value; }
            get { return gOODS_TYPE_CODE; }
        }

        public string FAST_TYPE_CODE
        {
            set { fAST_TYPE_CODE  = value; }
            get { return fAST_TYPE_CODE; }
        }

        /// <summary>
        /// Anyone can read this, but only code in the same assembly can set it. GetFrom fills it
        /// from the row, while the constructor leaves it null rather than empty, unlike every other
        /// string property. Code reading a freshly constructed entity must therefore allow for null
        /// here.
        /// </summary>
        public string ON_ERROR_INFO { get; internal set; } 
        #endregion

        #region Method
        /// <summary>
        /// Fills this instance from one data row and returns the same object typed as BaseEntity,
        /// so a caller needs a cast to reach the scan properties. Every Field* key, ON_ERROR_INFO
        /// included, is read from dr, so the row must supply all of these columns. Values loaded
        /// here replace whatever the constructor or earlier code had set.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before the column reads. Any property it assigns that is also set
            // below is therefore overwritten by the row value; moving this call after the reads
            // would reverse which value wins.
            GetFromExpand(dr);
            SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            // The two site and province ids go through ConvertToDecimal into non-nullable
            // properties. Whatever that helper yields for an absent value ends up stored as a
            // number here, never as null.
            SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            // Both dates go through ConvertToDateTime into non-nullable DateTime properties, so
            // neither can come back empty after loading.
            SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            REGISTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
            DISPATCH_OR_SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
            CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            // The nullable conversion is used for exactly the decimal? properties: PIECE, WEIGHT,
            // DISPATCH_ID, VOLUME_WEIGHT, the two BL_ ids, FACT_WEIGHT, PRE_OR_NEX_STA_ID and
            // PREP_PROVINCE_ID. Changing a property's type to or from nullable means switching the
            // helper on its line as well.
            PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWEIGHT]);
            GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
            CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
            DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            LWH = BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
            VOLUME_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldVOLUME_WEIGHT]);
            BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
            BL_UNTREAD_PIECE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_UNTREAD_PIECE_ID]);
            PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
            DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            CAR_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            TRANSFERE_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTRANSFERE_BILL_CODE]);
            AGENT_NO = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NO]);
            AGENT_NAME = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
            AGENT_SERIAL = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
            // FACT_WEIGHT is read through the nullable conversion, so after GetFrom it can be null
            // even though a new entity starts it at 0.
            FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
            PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
            PREP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
            SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
            SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            PRE_OR_NEX_STA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
            SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            DISPATCH_OR_SEND_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
            DISPATCH_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
            CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            // This is the one assignment to ON_ERROR_INFO in the class, made through its internal
            // setter.
            ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);
            // Returning this lets the base code that calls GetFrom keep working with the same
            // object it passed in, now populated.
            return this;
        }
        #endregion
        /// <summary>
        /// Sets starting values for an entity built directly rather than loaded. Every string
        /// backing field gets an empty string and every decimal? field gets null, with FACT_WEIGHT
        /// as the one nullable exception. The two plain decimal ids, the two dates and
        /// ON_ERROR_INFO are not touched and keep their CLR defaults.
        /// </summary>
        public DRARELOR_SCAN_SENDEntity()
        {
            sCAN_SITE = string.Empty;
            dISPATCH_OR_SEND_MAN= string.Empty;
            cUSTOMER_NAME= string.Empty;
            pIECE= null;
            wEIGHT= null;
            gOODS_TYPE= string.Empty;
            fAST_TYPE= string.Empty;
            cLASS= string.Empty;
            dISPATCH_ID= null;
            dISPATCH_SITE= string.Empty;
            lWH= string.Empty;
            vOLUME_WEIGHT= null;
            bL_RETURN_BILL_ID= null;
            bL_UNTREAD_PIECE_ID= null;
            pDA_CODE= string.Empty;
            dATA_FROM= string.Empty;
            cAR_CODE= string.Empty;
            rEMARK= string.Empty;
            tRANSFERE_BILL_CODE= string.Empty;
            aGENT_NO= string.Empty;
            aGENT_NAME= string.Empty;
            aGENT_SERIAL= string.Empty;
            // default(decimal) is 0, and converting it to decimal? gives a value with HasValue
            // true. For example, on a new entity WEIGHT.HasValue is false while
            // FACT_WEIGHT.HasValue is true with a value of 0, so code that checks HasValue sees a
            // weight already present here.
            fACT_WEIGHT= default(decimal);
            bILL_CODE= string.Empty;
            oWNER_BAG_NO= string.Empty;
            sCAN_TYPE= string.Empty;
            pRE_OR_NEXT_STATION= string.Empty;
            pRE_OR_NEX_STA_ID= null;
            pREP_PROVINCE_ID= null;
            sCAN_MAN_CODE= string.Empty;
            sCAN_MAN= string.Empty;
            pRE_OR_NEX_STA_CODE= string.Empty;
            sCAN_SITE_CODE= string.Empty;
            dISPATCH_OR_SEND_MAN_CODE= string.Empty;
            dISPATCH_CODE= string.Empty;
            cLASS_CODE= string.Empty;
            gOODS_TYPE_CODE= string.Empty;
            fAST_TYPE_CODE = string.Empty;
        }
    }
}
