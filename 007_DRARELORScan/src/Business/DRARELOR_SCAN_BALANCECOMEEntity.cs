/*
 * Holds one row of the DRARELOR_SCAN_BALANCECOME table as a BaseEntity, with a private backing
 * field and a plain get/set property for each column. The constructor sets most strings to
 * string.Empty and most nullable numbers to null. GetFrom then overwrites every property from an
 * IDataRow: it looks up each column by its public static Field string and converts the raw value
 * with the BaseBusinessLogic helper that matches the property type. GetFromExpand runs before
 * those reads, so whatever it puts into these properties is replaced. Only the Field string
 * decides which column feeds a property.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;
namespace DRARELOR.Scan.Business
{
    /// 服务器到件扫描
    ///2017-05-11
    public class DRARELOR_SCAN_BALANCECOMEEntity : BaseEntity
    {

        #region  属性
        /// <summary>
        /// SCAN_DATE
        /// </summary>
        private DateTime sCAN_DATE;
        /// <summary>
        /// Non-nullable DateTime that the constructor does not set, so a new entity holds
        /// DateTime.MinValue until GetFrom fills it through ConvertToDateTime. A caller cannot tell
        /// an unset date from that minimum value by checking for null.
        /// </summary>
        public DateTime SCAN_DATE
        {
            // This setter, like every setter in the class, stores the value exactly as given, with
            // no validation, range check or change notification. A null string or a negative
            // amount is kept as passed.
            set 
            {
                this.sCAN_DATE = value;
            } 
            // The getter returns the backing field directly and computes or caches nothing. The
            // value is whatever the constructor, GetFrom or the last setter call left there.
            get 
            { 
                return this.sCAN_DATE; 
            } 
        }
        /// <summary>
        /// SCAN_PROVINCE_ID
        /// </summary>
        private decimal sCAN_PROVINCE_ID;
        /// <summary>
        /// Non-nullable decimal, read with ConvertToDecimal rather than ConvertToNullableDecimal,
        /// so it starts at the language default of 0 and can never report a missing value.
        /// SCAN_PROVINCE_ID and SCAN_SITE_ID are the only non-nullable decimals in the class.
        /// </summary>
        public decimal SCAN_PROVINCE_ID
        {
            set 
            {
                this.sCAN_PROVINCE_ID = value;
            } 
            get 
            { 
                return this.sCAN_PROVINCE_ID; 
            } 
        }
        /// <summary>
        /// SCAN_SITE_ID
        /// </summary>
        private decimal sCAN_SITE_ID;
        /// <summary>
        /// Sits beside SCAN_SITE and SCAN_SITE_CODE. Each of the three is read from its own column
        /// and set on its own, and no code in this class keeps the id, the name and the code in
        /// agreement.
        /// </summary>
        public decimal SCAN_SITE_ID
        {
            set 
            {
                this.sCAN_SITE_ID = value;
            } 
            get 
            { 
                return this.sCAN_SITE_ID; 
            } 
        }
 
        /// <summary>
        /// BILL_CODE
        /// </summary>
        private string bILL_CODE;
        /// <summary>
        /// String that the constructor sets to string.Empty, so before GetFrom runs it reads as ""
        /// rather than null. The setter still accepts null.
        /// </summary>
        public string BILL_CODE
        {
            set 
            {
                this.bILL_CODE = value;
            } 
            get 
            { 
                return this.bILL_CODE; 
            } 
        }
        /// <summary>
        /// DISPATCH_ID
        /// </summary>
        private decimal? dISPATCH_ID;
        /// <summary>
        /// Nullable decimal that starts as null and is read through ConvertToNullableDecimal, so
        /// HasValue separates an absent value from a stored 0.
        /// </summary>
        public decimal? DISPATCH_ID
        {
            set 
            {
                this.dISPATCH_ID = value;
            } 
            get 
            { 
                return this.dISPATCH_ID; 
            } 
        }
        /// <summary>
        /// PRE_OR_NEXT_STATION
        /// </summary>
        private string pRE_OR_NEXT_STATION;
        /// <summary>
        /// PRE_OR_NEXT_STATION, PRE_OR_NEX_STA_ID and PRE_OR_NEX_STA_CODE are three separate
        /// columns with three separate properties. Setting one of them leaves the other two
        /// unchanged.
        /// </summary>
        public string PRE_OR_NEXT_STATION
        {
            set 
            {
                this.pRE_OR_NEXT_STATION = value;
            } 
            get 
            { 
                return this.pRE_OR_NEXT_STATION; 
            } 
        }
        /// <summary>
        /// PRE_OR_NEX_STA_ID
        /// </summary>
        private decimal? pRE_OR_NEX_STA_ID;
        /// <summary>
        /// Nullable decimal like DISPATCH_ID: null after construction, then filled by
        /// ConvertToNullableDecimal, and independent of the station name and code properties.
        /// </summary>
        public decimal? PRE_OR_NEX_STA_ID
        {
            set 
            {
                this.pRE_OR_NEX_STA_ID = value;
            } 
            get 
            { 
                return this.pRE_OR_NEX_STA_ID; 
            } 
        }
        /// <summary>
        /// FACT_WEIGHT
        /// </summary>
        private decimal? fACT_WEIGHT;
        /// <summary>
        /// The only nullable decimal the constructor sets to 0 instead of null, so a new entity
        /// reports HasValue as true. For example, FACT_WEIGHT ?? 1 gives 0 on a fresh object, while
        /// WEIGHT ?? 1 gives 1. GetFrom later replaces the 0 with what ConvertToNullableDecimal
        /// returns for the column.
        /// </summary>
        public decimal? FACT_WEIGHT
        {
            set 
            {
                this.fACT_WEIGHT = value;
            } 
            get 
            { 
                return this.fACT_WEIGHT; 
            } 
        }
        /// <summary>
        /// BL_RETURN_BILL_ID
        /// </summary>
        private decimal? bL_RETURN_BILL_ID;
        /// <summary>
        /// Nullable id read from its own column. Nothing in this class looks up the record it
        /// refers to or checks that the record exists.
        /// </summary>
        public decimal? BL_RETURN_BILL_ID
        {
            set 
            {
                this.bL_RETURN_BILL_ID = value;
            } 
            get 
            { 
                return this.bL_RETURN_BILL_ID; 
            } 
        }
        /// <summary>
        /// TRANSFER_FEE
        /// </summary>
        private decimal? tRANSFER_FEE;
        /// <summary>
        /// One of five fee properties (TRANSFER_FEE, NET_MANAGE_FEE, SCAN_FEE, OTHER_FEE,
        /// PAIJIAN_FEE). Each starts as null and is read on its own, and this class computes no
        /// total from them.
        /// </summary>
        public decimal? TRANSFER_FEE
        {
            set 
            {
                this.tRANSFER_FEE = value;
            } 
            get 
            { 
                return this.tRANSFER_FEE; 
            } 
        }
        /// <summary>
        /// PDA_CODE
        /// </summary>
        private string pDA_CODE;
        /// <summary>
        /// String read with ConvertToString; like the other strings it starts as string.Empty and
        /// has no length or format check.
        /// </summary>
        public string PDA_CODE
        {
            set 
            {
                this.pDA_CODE = value;
            } 
            get 
            { 
                return this.pDA_CODE; 
            } 
        }
        /// <summary>
        /// NET_MANAGE_FEE
        /// </summary>
        private decimal? nET_MANAGE_FEE;
        /// <summary>
        /// Starts as null, and C# lifted operators carry that null through arithmetic. For example,
        /// NET_MANAGE_FEE + OTHER_FEE is null while either operand is null, unless the caller
        /// substitutes a value with ??.
        /// </summary>
        public decimal? NET_MANAGE_FEE
        {
            set 
            {
                this.nET_MANAGE_FEE = value;
            } 
            get 
            { 
                return this.nET_MANAGE_FEE; 
            } 
        }
        /// <summary>
        /// PIECE
        /// </summary>
        private decimal? pIECE;
        /// <summary>
        /// Held as a nullable decimal rather than an integer, so fractional values pass unchanged
        /// between the column and the property.
        /// </summary>
        public decimal? PIECE
        {
            set 
            {
                this.pIECE = value;
            } 
            get 
            { 
                return this.pIECE; 
            } 
        }
        /// <summary>
        /// DATA_FROM
        /// </summary>
        private string dATA_FROM;
        /// <summary>
        /// String read straight from its column; this class neither checks nor interprets its
        /// content.
        /// </summary>
        public string DATA_FROM
        {
            set 
            {
                this.dATA_FROM = value;
            } 
            get 
            { 
                return this.dATA_FROM; 
            } 
        }
        /// <summary>
        /// REGISTER_DATE
        /// </summary>
        private DateTime rEGISTER_DATE;
        /// <summary>
        /// Second DateTime, with the same default as SCAN_DATE: the constructor does not set it, so
        /// it is DateTime.MinValue until GetFrom runs. Nothing here checks its order relative to
        /// SCAN_DATE.
        /// </summary>
        public DateTime REGISTER_DATE
        {
            set 
            {
                this.rEGISTER_DATE = value;
            } 
            get 
            { 
                return this.rEGISTER_DATE; 
            } 
        }
        /// <summary>
        /// FAST_TYPE
        /// </summary>
        private string fAST_TYPE;
        /// <summary>
        /// Paired by name with FAST_TYPE_CODE, but the two are read from different columns and
        /// never reconciled, so they can disagree.
        /// </summary>
        public string FAST_TYPE
        {
            set 
            {
                this.fAST_TYPE = value;
            } 
            get 
            { 
                return this.fAST_TYPE; 
            } 
        }
        /// <summary>
        /// VOLUME_WEIGHT
        /// </summary>
        private decimal? vOLUME_WEIGHT;
        /// <summary>
        /// One of three weight properties (WEIGHT, FACT_WEIGHT, VOLUME_WEIGHT). This class derives
        /// none of them from another or from LWH.
        /// </summary>
        public decimal? VOLUME_WEIGHT
        {
            set 
            {
                this.vOLUME_WEIGHT = value;
            } 
            get 
            { 
                return this.vOLUME_WEIGHT; 
            } 
        }
        /// <summary>
        /// TRANSFERE_BILL_CODE
        /// </summary>
        private string tRANSFERE_BILL_CODE;
        /// <summary>
        /// Separate from BILL_CODE. Both are free strings, and nothing here checks their format or
        /// compares one with the other.
        /// </summary>
        public string TRANSFERE_BILL_CODE
        {
            set 
            {
                this.tRANSFERE_BILL_CODE = value;
            } 
            get 
            { 
                return this.tRANSFERE_BILL_CODE; 
            } 
        }
        /// <summary>
        /// BL_UNTREAD_PIECE_ID
        /// </summary>
        private decimal? bL_UNTREAD_PIECE_ID;
        /// <summary>
        /// Nullable id, null after construction and replaced by the column value in GetFrom.
        /// </summary>
        public decimal? BL_UNTREAD_PIECE_ID
        {
            set 
            {
                this.bL_UNTREAD_PIECE_ID = value;
            } 
            get 
            { 
                return this.bL_UNTREAD_PIECE_ID; 
            } 
        }
        /// <summary>
        /// DISPATCH_SITE
        /// </summary>
        private string dISPATCH_SITE;
        /// <summary>
        /// Free string column, separate from the dispatch id and code properties.
        /// </summary>
        public string DISPATCH_SITE
        {
            set 
            {
                this.dISPATCH_SITE = value;
            } 
            get 
            { 
                return this.dISPATCH_SITE; 
            } 
        }
        /// <summary>
        /// WEIGHT
        /// </summary>
        private decimal? wEIGHT;
        /// <summary>
        /// Starts as null, unlike FACT_WEIGHT, which starts at 0, so the two behave differently
        /// under HasValue and ?? on a new entity.
        /// </summary>
        public decimal? WEIGHT
        {
            set 
            {
                this.wEIGHT = value;
            } 
            get 
            { 
                return this.wEIGHT; 
            } 
        }
        /// <summary>
        /// OWNER_BAG_NO
        /// </summary>
        private string oWNER_BAG_NO;
        public string OWNER_BAG_NO
        {
            set 
            {
                this.oWNER_BAG_NO = value;
            } 
            get 
            { 
                return this.oWNER_BAG_NO; 
            } 
        }
        /// <summary>
        /// CLASS
        /// </summary>
        private string cLASS;
        /// <summary>
        /// Valid as a property name because C# keywords are case-sensitive and only lowercase class
        /// is reserved. It is read separately from CLASS_CODE.
        /// </summary>
        public string CLASS
        {
            set 
            {
                this.cLASS = value;
            } 
            get 
            { 
                return this.cLASS; 
            } 
        }
        /// <summary>
        /// SCAN_SITE
        /// </summary>
        private string sCAN_SITE;
        /// <summary>
        /// Name counterpart of SCAN_SITE_ID and SCAN_SITE_CODE; each of the three is read from its
        /// own column.
        /// </summary>
        public string SCAN_SITE
        {
            set 
            {
                this.sCAN_SITE = value;
            } 
            get 
            { 
                return this.sCAN_SITE; 
            } 
        }
        /// <summary>
        /// CUSTOMER_NAME
        /// </summary>
        private string cUSTOMER_NAME;
        public string CUSTOMER_NAME
        {
            set 
            {
                this.cUSTOMER_NAME = value;
            } 
            get 
            { 
                return this.cUSTOMER_NAME; 
            } 
        }
        /// <summary>
        /// SCAN_FEE
        /// </summary>
        private decimal? sCAN_FEE;
        /// <summary>
        /// Fee that starts as null; like the other fees it is read independently and never summed
        /// here.
        /// </summary>
        public decimal? SCAN_FEE
        {
            set 
            {
                this.sCAN_FEE = value;
            } 
            get 
            { 
                return this.sCAN_FEE; 
            } 
        }
        /// <summary>
        /// CAR_CODE
        /// </summary>
        private string cAR_CODE;
        /// <summary>
        /// Free string column; starts empty, then takes whatever ConvertToString returns for the
        /// row.
        /// </summary>
        public string CAR_CODE
        {
            set 
            {
                this.cAR_CODE = value;
            } 
            get 
            { 
                return this.cAR_CODE; 
            } 
        }
        /// <summary>
        /// SCAN_TYPE
        /// </summary>
        private string sCAN_TYPE;
        public string SCAN_TYPE
        {
            set 
            {
                this.sCAN_TYPE = value;
            } 
            get 
            { 
                return this.sCAN_TYPE; 
            } 
        }
        /// <summary>
        /// LWH
        /// </summary>
        private string lWH;
        /// <summary>
        /// Held as one string rather than separate numbers. This class does not parse it or compute
        /// a weight from it.
        /// </summary>
        public string LWH
        {
            set 
            {
                this.lWH = value;
            } 
            get 
            { 
                return this.lWH; 
            } 
        }
        /// <summary>
        /// GOODS_TYPE
        /// </summary>
        private string gOODS_TYPE;
        /// <summary>
        /// Paired with GOODS_TYPE_CODE; the two are set from different columns and not kept in
        /// step.
        /// </summary>
        public string GOODS_TYPE
        {
            set 
            {
                this.gOODS_TYPE = value;
            } 
            get 
            { 
                return this.gOODS_TYPE; 
            } 
        }
        /// <summary>
        /// AGENT_SERIAL
        /// </summary>
        private string aGENT_SERIAL;
        public string AGENT_SERIAL
        {
            set 
            {
                this.aGENT_SERIAL = value;
            } 
            get 
            { 
                return this.aGENT_SERIAL; 
            } 
        }
        /// <summary>
        /// REMARK
        /// </summary>
        private string rEMARK;
        /// <summary>
        /// Free text column; it starts as string.Empty and is not trimmed or limited in length
        /// here.
        /// </summary>
        public string REMARK
        {
            set 
            {
                this.rEMARK = value;
            } 
            get 
            { 
                return this.rEMARK; 
            } 
        }
        /// <summary>
        /// PREP_PROVINCE_ID
        /// </summary>
        private decimal? pREP_PROVINCE_ID;
        /// <summary>
        /// Nullable decimal, unlike the non-nullable SCAN_PROVINCE_ID. A missing value can show as
        /// null here but only as 0 there.
        /// </summary>
        public decimal? PREP_PROVINCE_ID
        {
            set 
            {
                this.pREP_PROVINCE_ID = value;
            } 
            get 
            { 
                return this.pREP_PROVINCE_ID; 
            } 
        }
        /// <summary>
        /// DISPATCH_OR_SEND_MAN
        /// </summary>
        private string dISPATCH_OR_SEND_MAN;
        /// <summary>
        /// Name counterpart of DISPATCH_OR_SEND_MAN_CODE; the two come from separate columns.
        /// </summary>
        public string DISPATCH_OR_SEND_MAN
        {
            set 
            {
                this.dISPATCH_OR_SEND_MAN = value;
            } 
            get 
            { 
                return this.dISPATCH_OR_SEND_MAN; 
            } 
        }
        /// <summary>
        /// OTHER_FEE
        /// </summary>
        private decimal? oTHER_FEE;
        /// <summary>
        /// Fee that starts as null; see TRANSFER_FEE for how the five fees relate.
        /// </summary>
        public decimal? OTHER_FEE
        {
            set 
            {
                this.oTHER_FEE = value;
            } 
            get 
            { 
                return this.oTHER_FEE; 
            } 
        }
        /// <summary>
        /// SCAN_MAN_CODE
        /// </summary>
        private string sCAN_MAN_CODE;
        /// <summary>
        /// Read separately from SCAN_MAN, so the code and the name are only as consistent as the
        /// row they come from.
        /// </summary>
        public string SCAN_MAN_CODE
        {
            set 
            {
                this.sCAN_MAN_CODE = value;
            } 
            get 
            { 
                return this.sCAN_MAN_CODE; 
            } 
        }
        /// <summary>
        /// AGENT_NO
        /// </summary>
        private string aGENT_NO;
        /// <summary>
        /// AGENT_NO, AGENT_NAME and AGENT_SERIAL are three independent string columns; none is
        /// looked up from another.
        /// </summary>
        public string AGENT_NO
        {
            set 
            {
                this.aGENT_NO = value;
            } 
            get 
            { 
                return this.aGENT_NO; 
            } 
        }
        /// <summary>
        /// AGENT_NAME
        /// </summary>
        private string aGENT_NAME;
        public string AGENT_NAME
        {
            set 
            {
                this.aGENT_NAME = value;
            } 
            get 
            { 
                return this.aGENT_NAME; 
            } 
        }
        /// <summary>
        /// SCAN_MAN
        /// </summary>
        private string sCAN_MAN;
        public string SCAN_MAN
        {
            set 
            {
                this.sCAN_MAN = value;
            } 
            get 
            { 
                return this.sCAN_MAN; 
            } 
        }
        /// <summary>
        /// PRE_OR_NEX_STA_CODE
        /// </summary>
        private string pRE_OR_NEX_STA_CODE;
        public string PRE_OR_NEX_STA_CODE
        {
            set 
            {
                this.pRE_OR_NEX_STA_CODE = value;
            } 
            get 
            { 
                return this.pRE_OR_NEX_STA_CODE; 
            } 
        }
        /// <summary>
        /// SCAN_SITE_CODE
        /// </summary>
        private string sCAN_SITE_CODE;
        /// <summary>
        /// Code counterpart of SCAN_SITE_ID and SCAN_SITE; it starts empty, while the id starts at
        /// 0.
        /// </summary>
        public string SCAN_SITE_CODE
        {
            set 
            {
                this.sCAN_SITE_CODE = value;
            } 
            get 
            { 
                return this.sCAN_SITE_CODE; 
            } 
        }
        /// <summary>
        /// DISPATCH_OR_SEND_MAN_CODE
        /// </summary>
        private string dISPATCH_OR_SEND_MAN_CODE;
        public string DISPATCH_OR_SEND_MAN_CODE
        {
            set 
            {
                this.dISPATCH_OR_SEND_MAN_CODE = value;
            } 
            get 
            { 
                return this.dISPATCH_OR_SEND_MAN_CODE; 
            } 
        }
        /// <summary>
        /// DISPATCH_CODE
        /// </summary>
        private string dISPATCH_CODE;
        public string DISPATCH_CODE
        {
            set 
            {
                this.dISPATCH_CODE = value;
            } 
            get 
            { 
                return this.dISPATCH_CODE; 
            } 
        }
        /// <summary>
        /// CLASS_CODE
        /// </summary>
        private string cLASS_CODE;
        /// <summary>
        /// Code counterpart of CLASS, read from its own column.
        /// </summary>
        public string CLASS_CODE
        {
            set 
            {
                this.cLASS_CODE = value;
            } 
            get 
            { 
                return this.cLASS_CODE; 
            } 
        }
        /// <summary>
        /// GOODS_TYPE_CODE
        /// </summary>
        private string gOODS_TYPE_CODE;
        public string GOODS_TYPE_CODE
        {
            set 
            {
                this.gOODS_TYPE_CODE = value;
            } 
            get 
            { 
                return this.gOODS_TYPE_CODE; 
            } 
        }
        /// <summary>
        /// FAST_TYPE_CODE
        /// </summary>
        private string fAST_TYPE_CODE;
        /// <summary>
        /// Code counterpart of FAST_TYPE, read from its own column.
        /// </summary>
        public string FAST_TYPE_CODE
        {
            set 
            {
                this.fAST_TYPE_CODE = value;
            } 
            get 
            { 
                return this.fAST_TYPE_CODE; 
            } 
        }
        /// <summary>
        /// PAIJIAN_FEE
        /// </summary>
        private decimal? pAIJIAN_FEE;
        /// <summary>
        /// The fifth fee property; it starts as null and is read on its own like the others.
        /// </summary>
        public decimal? PAIJIAN_FEE
        {
            set 
            {
                this.pAIJIAN_FEE = value;
            } 
            get 
            { 
                return this.pAIJIAN_FEE; 
            } 
        }
        /// <summary>
        /// ON_INTERNET
        /// </summary>
        private decimal? oN_INTERNET;
        /// <summary>
        /// Stored as a nullable decimal rather than a bool, so callers compare it against numbers
        /// and must also handle null.
        /// </summary>
        public decimal? ON_INTERNET
        {
            set 
            {
                this.oN_INTERNET = value;
            } 
            get 
            { 
                return this.oN_INTERNET; 
            } 
        }   
        /// <summary>
        /// IS_INSUREVALUEBILL
        /// </summary>
        private decimal? iS_INSUREVALUEBILL;
        /// <summary>
        /// Same representation as ON_INTERNET: a nullable decimal that starts as null, not a bool.
        /// </summary>
        public decimal? IS_INSUREVALUEBILL
        {
            set 
            {
                this.iS_INSUREVALUEBILL = value;
            } 
            get 
            { 
                return this.iS_INSUREVALUEBILL; 
            } 
        }
        /// <summary>
        /// RFID
        /// </summary>
        private string rFID;
        /// <summary>
        /// Starts as string.Empty. GetFrom loads it from the FieldRFID column.
        /// </summary>
        public string RFID
        {
            // The setter accepts null, which replaces the string.Empty value the constructor gave
            // this field.
            set 
            {
                this.rFID = value;
            } 
            get 
            { 
                return this.rFID; 
            } 
        }

        /// <summary>
        /// 运单回调失败事件
        /// </summary>
        public string ON_ERROR_INFO { get; set; }

        #endregion

        #region GetFrom
        /// <summary>
        /// 取得对象数据
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Called before any column read, so the assignments below overwrite any of these
            // properties that GetFromExpand sets.
            GetFromExpand(dr);
            // Each line reads one column by the name held in its Field string and converts it with
            // the helper that matches the property type. ConvertToDateTime handles the two dates,
            // ConvertToDecimal the two non-nullable ids, ConvertToNullableDecimal the decimal?
            // properties and ConvertToString the strings. The reads are independent, so their
            // order does not matter.
            SCAN_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldSCAN_DATE]);
            // The target is non-nullable, so this uses ConvertToDecimal. Switching to
            // ConvertToNullableDecimal would not compile unless the property type also changed,
            // because C# has no implicit conversion from decimal? to decimal.
            SCAN_PROVINCE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_PROVINCE_ID]);
            SCAN_SITE_ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldSCAN_SITE_ID]);
            BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldBILL_CODE]);
            // For nullable targets, ConvertToNullableDecimal returns a decimal? that can be stored
            // directly. The plain ConvertToDecimal is used only for the two non-nullable ids.
            DISPATCH_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDISPATCH_ID]);
            PRE_OR_NEXT_STATION = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEXT_STATION]);
            PRE_OR_NEX_STA_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPRE_OR_NEX_STA_ID]);
            // Overwrites the constructor's 0, so after GetFrom FACT_WEIGHT holds what the
            // converter returns for the column, not the default.
            FACT_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldFACT_WEIGHT]);
            BL_RETURN_BILL_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_RETURN_BILL_ID]);
            TRANSFER_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldTRANSFER_FEE]);
            PDA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPDA_CODE]);
            NET_MANAGE_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldNET_MANAGE_FEE]);
            PIECE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPIECE]);
            DATA_FROM = BaseBusinessLogic.ConvertToString(dr[FieldDATA_FROM]);
            // Uses the same converter as SCAN_DATE; the two dates are read independently.
            REGISTER_DATE = BaseBusinessLogic.ConvertToDateTime(dr[FieldREGISTER_DATE]);
            FAST_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE]);
            VOLUME_WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldVOLUME_WEIGHT]);
            TRANSFERE_BILL_CODE = BaseBusinessLogic.ConvertToString(dr[FieldTRANSFERE_BILL_CODE]);
            BL_UNTREAD_PIECE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBL_UNTREAD_PIECE_ID]);
            DISPATCH_SITE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_SITE]);
            WEIGHT = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWEIGHT]);
            OWNER_BAG_NO = BaseBusinessLogic.ConvertToString(dr[FieldOWNER_BAG_NO]);
            CLASS = BaseBusinessLogic.ConvertToString(dr[FieldCLASS]);
            SCAN_SITE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE]);
            CUSTOMER_NAME = BaseBusinessLogic.ConvertToString(dr[FieldCUSTOMER_NAME]);
            SCAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSCAN_FEE]);
            CAR_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCAR_CODE]);
            SCAN_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_TYPE]);
            LWH = BaseBusinessLogic.ConvertToString(dr[FieldLWH]);
            GOODS_TYPE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE]);
            AGENT_SERIAL = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_SERIAL]);
            REMARK = BaseBusinessLogic.ConvertToString(dr[FieldREMARK]);
            PREP_PROVINCE_ID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPREP_PROVINCE_ID]);
            DISPATCH_OR_SEND_MAN = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN]);
            OTHER_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldOTHER_FEE]);
            SCAN_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN_CODE]);
            AGENT_NO = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NO]);
            AGENT_NAME = BaseBusinessLogic.ConvertToString(dr[FieldAGENT_NAME]);
            SCAN_MAN = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_MAN]);
            PRE_OR_NEX_STA_CODE = BaseBusinessLogic.ConvertToString(dr[FieldPRE_OR_NEX_STA_CODE]);
            SCAN_SITE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldSCAN_SITE_CODE]);
            DISPATCH_OR_SEND_MAN_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_OR_SEND_MAN_CODE]);
            DISPATCH_CODE = BaseBusinessLogic.ConvertToString(dr[FieldDISPATCH_CODE]);
            CLASS_CODE = BaseBusinessLogic.ConvertToString(dr[FieldCLASS_CODE]);
            GOODS_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldGOODS_TYPE_CODE]);
            FAST_TYPE_CODE = BaseBusinessLogic.ConvertToString(dr[FieldFAST_TYPE_CODE]);
            PAIJIAN_FEE = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPAIJIAN_FEE]);
            ON_INTERNET = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldON_INTERNET]);
            IS_INSUREVALUEBILL = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldIS_INSUREVALUEBILL]);
            RFID = BaseBusinessLogic.ConvertToString(dr[FieldRFID]);
            // ON_ERROR_INFO takes its value from the FieldON_ERROR_INFO column.
            ON_ERROR_INFO = BaseBusinessLogic.ConvertToString(dr[FieldON_ERROR_INFO]);

            // Returns the same instance, now filled in place, typed as BaseEntity. A caller that
            // wants the concrete type has to cast it back.
            return this;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// DRARELOR_SCAN_BALANCECOMEEntity
        /// </summary>
        public DRARELOR_SCAN_BALANCECOMEEntity()
        {
        
            // Strings are set to string.Empty so that reads before GetFrom give "" instead of
            // null. SCAN_DATE, REGISTER_DATE, SCAN_PROVINCE_ID and SCAN_SITE_ID are not set and
            // keep their language defaults, and ON_ERROR_INFO stays null.
            this.bILL_CODE = string.Empty;
            // Nullable decimals are set to null, the same value the language default would give
            // them, so these lines leave the state as it already was.
            this.dISPATCH_ID = null;
            this.pRE_OR_NEXT_STATION = string.Empty;
            this.pRE_OR_NEX_STA_ID = null;
            // Set to 0, not null, which is why a new entity reports a value for FACT_WEIGHT but
            // none for WEIGHT or VOLUME_WEIGHT.
            this.fACT_WEIGHT = 0;
            this.bL_RETURN_BILL_ID = null;
            this.tRANSFER_FEE = null;
            this.pDA_CODE = string.Empty;
            this.nET_MANAGE_FEE = null;
            this.pIECE = null;
            this.dATA_FROM = string.Empty;
            this.fAST_TYPE = string.Empty;
            this.vOLUME_WEIGHT = null;
            this.tRANSFERE_BILL_CODE = string.Empty;
            this.bL_UNTREAD_PIECE_ID = null;
            this.dISPATCH_SITE = string.Empty;
            // Null, in contrast with FACT_WEIGHT's 0 two groups above.
            this.wEIGHT = null;
            this.oWNER_BAG_NO = string.Empty;
            this.cLASS = string.Empty;
            this.sCAN_SITE = string.Empty;
            this.cUSTOMER_NAME = string.Empty;
            this.sCAN_FEE = null;
            this.cAR_CODE = string.Empty;
            this.sCAN_TYPE = string.Empty;
            this.lWH = string.Empty;
            this.gOODS_TYPE = string.Empty;
            this.aGENT_SERIAL = string.Empty;
            this.rEMARK = string.Empty;
            // Null here, while SCAN_PROVINCE_ID gets no assignment and stays at 0.
            this.pREP_PROVINCE_ID = null;
            this.dISPATCH_OR_SEND_MAN = string.Empty;
            this.oTHER_FEE = null;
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
            this.pAIJIAN_FEE = null;
            this.oN_INTERNET = null;
            this.iS_INSUREVALUEBILL = null;
            this.rFID = string.Empty;

        }
        #endregion

        #region Field

        /// <summary>
        /// 表名
        /// </summary>
        public static string TableName = "DRARELOR_SCAN_BALANCECOME";
        /// <summary>
        /// SCAN_DATE
        /// </summary>
        public static string FieldSCAN_DATE = "SCAN_DATE";
        /// <summary>
        /// SCAN_PROVINCE_ID
        /// </summary>
        public static string FieldSCAN_PROVINCE_ID = "SCAN_PROVINCE_ID";
        /// <summary>
        /// SCAN_SITE_ID
        /// </summary>
        public static string FieldSCAN_SITE_ID = "SCAN_SITE_ID";
        /// <summary>
        /// BILL_CODE
        /// </summary>
        public static string FieldBILL_CODE = "BILL_CODE";
        /// <summary>
        /// DISPATCH_ID
        /// </summary>
        public static string FieldDISPATCH_ID = "DISPATCH_ID";
        /// <summary>
        /// PRE_OR_NEXT_STATION
        /// </summary>
        public static string FieldPRE_OR_NEXT_STATION = "PRE_OR_NEXT_STATION";
        /// <summary>
        /// PRE_OR_NEX_STA_ID
        /// </summary>
        public static string FieldPRE_OR_NEX_STA_ID = "PRE_OR_NEX_STA_ID";
        /// <summary>
        /// FACT_WEIGHT
        /// </summary>
        public static string FieldFACT_WEIGHT = "FACT_WEIGHT";
        /// <summary>
        /// BL_RETURN_BILL_ID
        /// </summary>
        public static string FieldBL_RETURN_BILL_ID = "BL_RETURN_BILL_ID";
        /// <summary>
        /// TRANSFER_FEE
        /// </summary>
        public static string FieldTRANSFER_FEE = "TRANSFER_FEE";
        /// <summary>
        /// PDA_CODE
        /// </summary>
        public static string FieldPDA_CODE = "PDA_CODE";
        /// <summary>
        /// NET_MANAGE_FEE
        /// </summary>
        public static string FieldNET_MANAGE_FEE = "NET_MANAGE_FEE";
        /// <summary>
        /// PIECE
        /// </summary>
        public static string FieldPIECE = "PIECE";
        /// <summary>
        /// DATA_FROM
        /// </summary>
        public static string FieldDATA_FROM = "DATA_FROM";
        /// <summary>
        /// REGISTER_DATE
        /// </summary>
        public static string FieldREGISTER_DATE = "REGISTER_DATE";
        /// <summary>
        /// FAST_TYPE
        /// </summary>
        public static string FieldFAST_TYPE = "FAST_TYPE";
        /// <summary>
        /// VOLUME_WEIGHT
        /// </summary>
        public static string FieldVOLUME_WEIGHT = "VOLUME_WEIGHT";
        /// <summary>
        /// TRANSFERE_BILL_CODE
        /// </summary>
        public static string FieldTRANSFERE_BILL_CODE = "TRANSFERE_BILL_CODE";
        /// <summary>
        /// BL_UNTREAD_PIECE_ID
        /// </summary>
        public static string FieldBL_UNTREAD_PIECE_ID = "BL_UNTREAD_PIECE_ID";
        /// <summary>
        /// DISPATCH_SITE
        /// </summary>
        public static string FieldDISPATCH_SITE = "DISPATCH_SITE";
        /// <summary>
        /// WEIGHT
        /// </summary>
        public static string FieldWEIGHT = "WEIGHT";
        /// <summary>
        /// OWNER_BAG_NO
        /// </summary>
        public static string FieldOWNER_BAG_NO = "OWNER_BAG_NO";
        /// <summary>
        /// CLASS
        /// </summary>
        public static string FieldCLASS = "CLASS";
        /// <summary>
        /// SCAN_SITE
        /// </summary>
        public static string FieldSCAN_SITE = "SCAN_SITE";
        /// <summary>
        /// CUSTOMER_NAME
        /// </summary>
        public static string FieldCUSTOMER_NAME = "CUSTOMER_NAME";
        /// <summary>
        /// SCAN_FEE
        /// </summary>
        public static string FieldSCAN_FEE = "SCAN_FEE";
        /// <summary>
        /// CAR_CODE
        /// </summary>
        public static string FieldCAR_CODE = "CAR_CODE";
        /// <summary>
        /// SCAN_TYPE
        /// </summary>
        public static string FieldSCAN_TYPE = "SCAN_TYPE";
        /// <summary>
        /// LWH
        /// </summary>
        public static string FieldLWH = "LWH";
        /// <summary>
        /// GOODS_TYPE
        /// </summary>
        public static string FieldGOODS_TYPE = "GOODS_TYPE";
        /// <summary>
        /// AGENT_SERIAL
        /// </summary>
        public static string FieldAGENT_SERIAL = "AGENT_SERIAL";
        /// <summary>
        /// REMARK
        /// </summary>
        public static string FieldREMARK = "REMARK";
        /// <summary>
        /// PREP_PROVINCE_ID
        /// </summary>
        public static string FieldPREP_PROVINCE_ID = "PREP_PROVINCE_ID";
        /// <summary>
        /// DISPATCH_OR_SEND_MAN
        /// </summary>
        public static string FieldDISPATCH_OR_SEND_MAN = "DISPATCH_OR_SEND_MAN";
        /// <summary>
        /// OTHER_FEE
        /// </summary>
        public static string FieldOTHER_FEE = "OTHER_FEE";
        /// <summary>
        /// SCAN_MAN_CODE
        /// </summary>
        public static string FieldSCAN_MAN_CODE = "SCAN_MAN_CODE";
        /// <summary>
        /// AGENT_NO
        /// </summary>
        public static string FieldAGENT_NO = "AGENT_NO";
        /// <summary>
        /// AGENT_NAME
        /// </summary>
        public static string FieldAGENT_NAME = "AGENT_NAME";
        /// <summary>
        /// SCAN_MAN
        /// </summary>
        public static string FieldSCAN_MAN = "SCAN_MAN";
        /// <summary>
        /// PRE_OR_NEX_STA_CODE
        /// </summary>
        public static string FieldPRE_OR_NEX_STA_CODE = "PRE_OR_NEX_STA_CODE";
        /// <summary>
        /// SCAN_SITE_CODE
        /// </summary>
        public static string FieldSCAN_SITE_CODE = "SCAN_SITE_CODE";
        /// <summary>
        /// DISPATCH_OR_SEND_MAN_CODE
        /// </summary>
        public static string FieldDISPATCH_OR_SEND_MAN_CODE = "DISPATCH_OR_SEND_MAN_CODE";
        /// <summary>
        /// DISPATCH_CODE
        /// </summary>
        public static string FieldDISPATCH_CODE = "DISPATCH_CODE";
        /// <summary>
        /// CLASS_CODE
        /// </summary>
        public static string FieldCLASS_CODE = "CLASS_CODE";
        /// <summary>
        /// GOODS_TYPE_CODE
        /// </summary>
        public static string FieldGOODS_TYPE_CODE = "GOODS_TYPE_CODE";
        /// <summary>
        /// FAST_TYPE_CODE
        /// </summary>
        public static string FieldFAST_TYPE_CODE = "FAST_TYPE_CODE";
        /// <summary>
        /// PAIJIAN_FEE
        /// </summary>
        public static string FieldPAIJIAN_FEE = "PAIJIAN_FEE";
        /// <summary>
        /// ON_INTERNET
        /// </summary>
        public static string FieldON_INTERNET = "ON_INTERNET";

        /// <summary>
        /// IS_INSUREVALUEBILL
        /// </summary>
        public static string FieldIS_INSUREVALUEBILL = "IS_INSUREVALUEBILL";
        /// <summary>
        /// RFID
        /// </summary>
        public static string FieldRFID = "RFID";


        /// <summary>
        /// 运单回调失败事件
        /// </summary>
        public static string FieldON_ERROR_INFO = "ON_ERROR_INFO";


        #endregion

    }
}
