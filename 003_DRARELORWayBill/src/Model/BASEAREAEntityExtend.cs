/*
 * Holds one row of the BASEAREA table as a serializable entity with plain get/set properties over
 * private fields. The static constructor fills the public Field* strings with column names before
 * any instance or static member is used. GetFrom overrides the base entity's row-loading hook: it
 * reads each column by those names, passes it through a BaseBusinessLogic converter picked to
 * match the property's type, and writes the result into the current object. No property checks or
 * links its value to another, so any consistency between limits, flags or hierarchy fields must be
 * kept by callers.
 */
namespace DRARELOR.WayBill.Model {
    /// <summary>
    /// Marked serializable so whole instances can be serialized; every private field below is part
    /// of that state, and the static column-name strings are not.
    /// </summary>
    [System.Serializable()]
    public class BASEAREAEntityExtend : DotNet.Model.BaseEntity {
        
        /// <summary>
        /// ID is a non-nullable decimal, so a new instance holds 0 until GetFrom or a caller sets
        /// it, and 0 cannot be told apart from an unset key.
        /// </summary>
        private decimal id;
        
        /// <summary>
        /// Nullable, unlike ID, so a row without a parent can keep null here rather than 0.
        /// </summary>
        private System.Nullable<decimal> parentId;
        
        private System.Nullable<decimal> sortCode;
        
        /// <summary>
        /// ISPUBLIC, ALLOWDELETE, ALLOWEDIT and Enabled are stored as plain decimals rather than
        /// bool, so callers compare numbers, and a fresh instance starts each of them at 0.
        /// </summary>
        private decimal isPublic;
        
        /// <summary>
        /// Every string field starts as string.Empty, so a freshly constructed entity returns ""
        /// rather than null from its string properties until something assigns null through a
        /// setter.
        /// </summary>
        private string createBy = string.Empty;
        
        private string fullName = string.Empty;
        
        private string createUserId = string.Empty;
        
        private decimal allowDelete;
        
        private string quickQuery = string.Empty;
        
        /// <summary>
        /// Kept as a nullable decimal even though it holds a count, so null (no value) stays
        /// distinct from 0 orders.
        /// </summary>
        private System.Nullable<decimal> networkOrders;
        
        /// <summary>
        /// Longitude and latitude are kept as strings; nothing in this class parses or range-checks
        /// them, so any text a row or caller supplies is stored as is.
        /// </summary>
        private string longitude = string.Empty;
        
        /// <summary>
        /// ModifiedOn and CreateOn are nullable so an entity can exist without audit timestamps;
        /// nothing here sets them automatically on change.
        /// </summary>
        private System.Nullable<System.DateTime> modifiedOn;
        
        private string district = string.Empty;
        
        private string postalCode = string.Empty;
        
        private decimal allowEdit;
        
        private string city = string.Empty;
        
        private System.Nullable<decimal> layer;
        
        /// <summary>
        /// Nullable decimal; the class never reads this value itself, so whatever code marks or
        /// filters deleted rows lives elsewhere.
        /// </summary>
        private System.Nullable<decimal> deletionStateCode;
        
        private string shortName = string.Empty;
        
        /// <summary>
        /// The four payment-limit fields (MAXGOODSPAYMENT, MAXTOPAYMENT, ALLOWGOODSPAY, ALLOWTOPAY)
        /// are all nullable, so "no limit recorded" is kept apart from a limit of 0; no comparison
        /// between them is made here.
        /// </summary>
        private System.Nullable<decimal> maxGoodsPayment;
        
        private string description = string.Empty;
        
        private decimal enabled;
        
        private string modifiedUserId = string.Empty;
        
        private string latitude = string.Empty;
        
        private System.Nullable<System.DateTime> createOn;
        
        private string province = string.Empty;
        
        /// <summary>
        /// Nullable decimal holding another record's id; this class never resolves it.
        /// </summary>
        private System.Nullable<decimal> manageCompanyId;
        
        private string simpleSpelling = string.Empty;
        
        private string code = string.Empty;
        
        private System.Nullable<decimal> maxToPayment;

        private System.Nullable<decimal> allowGoodsPay;

        private System.Nullable<decimal> allowToPay;
 
        private string modifiedBy = string.Empty;

        /// <summary>
        /// Public, non-readonly statics shared by every instance: reassigning one at runtime
        /// changes which column every later GetFrom call reads.
        /// </summary>
        public static string TableName;
        /// <summary>
        /// Each Field* string is the column key GetFrom passes to the row indexer, paired one to
        /// one with the property of the same suffix.
        /// </summary>
        public static string FieldID;
        public static string FieldPARENTID;
        public static string FieldSortCode;

        /// <summary>
        /// 是否公共
        /// </summary>
        public static string FieldISPUBLIC;
        public static string FieldCreateBy;
        public static string FieldFULLNAME;
        public static string FieldCreateUserId;
        public static string FieldALLOWDELETE;
        public static string FieldQUICKQUERY;
        public static string FieldNETWORKORDERS;
        public static string FieldLONGITUDE;
        public static string FieldModifiedOn;
        public static string FieldDISTRICT;
        public static string FieldPOSTALCODE;
        public static string FieldALLOWEDIT;
        public static string FieldCITY;
        public static string FieldLAYER;
        public static string FieldDeletionStateCode;
        public static string FieldSHORTNAME;
        public static string FieldMAXGOODSPAYMENT;
        public static string FieldDESCRIPTION;
        public static string FieldEnabled;
        public static string FieldModifiedUserId;
        public static string FieldLATITUDE;
        public static string FieldCreateOn;
        public static string FieldPROVINCE;
        public static string FieldMANAGECOMPANYID;
        public static string FieldSIMPLESPELLING;
        public static string FieldCode;
        public static string FieldMAXTOPAYMENT;
        public static string FieldALLOWGOODSPAY;
        public static string FieldALLOWTOPAY;
        public static string FieldModifiedBy;
	    /// <summary>
	    /// 编号
	    /// </summary>
	    public decimal ID
	    {
		    // Like every accessor in this class, a direct field read and write with no validation
		    // or change notification.
		    get{return id;}
		    set{id = value;}
	    }
	    /// <summary>
	    /// 上级
	    /// </summary>
	    public System.Nullable<decimal> PARENTID
	    {
		    get{return parentId;}
		    set{parentId = value;}
	    }
	    /// <summary>
	    /// 排序
	    /// </summary>
	    public System.Nullable<decimal> SortCode
	    {
		    get{return sortCode;}
		    set{sortCode = value;}
	    }
	    /// <summary>
	    /// ISPUBLIC
	    /// </summary>
	    public decimal ISPUBLIC
	    {
		    get{return isPublic;}
		    set{isPublic = value;}
	    }
	    /// <summary>
	    /// 创建人
	    /// </summary>
	    public string CreateBy
	    {
		    get{return createBy;}
		    set{createBy = value;}
	    }
	    /// <summary>
	    /// 网点名称
	    /// </summary>
	    public string FULLNAME
	    {
		    get{return fullName;}
		    set{fullName = value;}
	    }
	    /// <summary>
	    /// 创建人id
	    /// </summary>
	    public string CreateUserId
	    {
		    get{return createUserId;}
		    set{createUserId = value;}
	    }
	    /// <summary>
	    /// ALLOWDELETE
	    /// </summary>
	    public decimal ALLOWDELETE
	    {
		    get{return allowDelete;}
		    set{allowDelete = value;}
	    }
	    /// <summary>
	    /// QUICKQUERY
	    /// </summary>
	    public string QUICKQUERY
	    {
		    get{return quickQuery;}
		    set{quickQuery = value;}
	    }
	    /// <summary>
	    /// 网点内部单量
	    /// </summary>
	    public System.Nullable<decimal> NETWORKORDERS
	    {
		    // Returns the stored nullable value unchanged, so callers must handle null before
		    // doing arithmetic on it.
		    get{return networkOrders;}
		    set{networkOrders = value;}
	    }
	    /// <summary>
	    /// 经度
	    /// </summary>
	    public string LONGITUDE
	    {
		    get{return longitude;}
		    set{longitude = value;}
	    }
	    /// <summary>
	    /// 修改时间
	    /// </summary>
	    public System.Nullable<System.DateTime> ModifiedOn
	    {
		    get{return modifiedOn;}
		    set{modifiedOn = value;}
	    }
	    /// <summary>
	    /// 区县
	    /// </summary>
	    public string DISTRICT
	    {
		    get{return district;}
		    set{district = value;}
	    }
	    /// <summary>
	    /// POSTALCODE
	    /// </summary>
	    public string POSTALCODE
	    {
		    get{return postalCode;}
		    set{postalCode = value;}
	    }
	    /// <summary>
	    /// ALLOWEDIT
	    /// </summary>
	    public decimal ALLOWEDIT
	    {
		    get{return allowEdit;}
		    set{allowEdit = value;}
	    }
	    /// <summary>
	    /// 市
	    /// </summary>
	    public string CITY
	    {
		    get{return city;}
		    set{city = value;}
	    }
	    /// <summary>
	    /// LAYER
	    /// </summary>
	    public System.Nullable<decimal> LAYER
	    {
		    get{return layer;}
		    set{layer = value;}
	    }
	    /// <summary>
	    /// 删除标记
	    /// </summary>
	    public System.Nullable<decimal> DeletionStateCode
	    {
		    get{return deletionStateCode;}
		    set{deletionStateCode = value;}
	    }
	    /// <summary>
	    /// 简称
	    /// </summary>
	    public string SHORTNAME
	    {
		    get{return shortName;}
		    set{shortName = value;}
	    }
	    /// <summary>
	    /// 网点部总限额支付
	    /// </summary>
	    public System.Nullable<decimal> MAXGOODSPAYMENT
	    {
		    // A plain setter: negative values or a value above MAXTOPAYMENT are accepted as given.
		    get{return maxGoodsPayment;}
		    set{maxGoodsPayment = value;}
	    }
	    /// <summary>
	    /// 描述
	    /// </summary>
	    public string DESCRIPTION
	    {
		    get{return description;}
		    set{description = value;}
	    }
	    /// <summary>
	    /// 有效性
	    /// </summary>
	    public decimal Enabled
	    {
		    get{return enabled;}
		    set{enabled = value;}
	    }
	    /// <summary>
	    /// 修改人Id
	    /// </summary>
	    public string ModifiedUserId
	    {
		    get{return modifiedUserId;}
		    set{modifiedUserId = value;}
	    }
	    /// <summary>
	    /// 纬度
	    /// </summary>
	    public string LATITUDE
	    {
		    get{return latitude;}
		    set{latitude = value;}
	    }
	    /// <summary>
	    /// 创建时间
	    /// </summary>
	    public System.Nullable<System.DateTime> CreateOn
	    {
		    get{return createOn;}
		    set{createOn = value;}
	    }
	    /// <summary>
	    /// 省
	    /// </summary>
	    public string PROVINCE
	    {
		    get{return province;}
		    set{province = value;}
	    }
	    /// <summary>
	    /// 始发点
	    /// </summary>
	    public System.Nullable<decimal> MANAGECOMPANYID
	    {
		    get{return manageCompanyId;}
		    set{manageCompanyId = value;}
	    }
	    /// <summary>
	    /// 简拼
	    /// </summary>
	    public string SIMPLESPELLING
	    {
		    get{return simpleSpelling;}
		    set{simpleSpelling = value;}
	    }
	    /// <summary>
	    /// 网点编号
	    /// </summary>
	    public string Code
	    {
		    // The setter stores any string, including null, with no uniqueness or format check.
		    get{return code;}
		    set{code = value;}
	    }
	    /// <summary>
	    /// 网点总限额
	    /// </summary>
	    public System.Nullable<decimal> MAXTOPAYMENT
	    {
		    get{return maxToPayment;}
		    set{maxToPayment = value;}
	    }
        /// <summary>
        /// 商品代收总限额
        /// </summary>
        public System.Nullable<decimal> ALLOWGOODSPAY
        {
            get { return allowGoodsPay; }
            set { allowGoodsPay = value; }
        }
        /// <summary>
        /// 总运费核算限额
        /// </summary>
        public System.Nullable<decimal> ALLOWTOPAY
        {
            get { return allowToPay; }
            set { allowToPay = value; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy
	    {
		    get{return modifiedBy;}
		    set{modifiedBy = value;}
	    }
	    /// <summary>
	    /// Fills this same instance from one data row and returns it, so the caller gets back the
	    /// object it called on, not a copy.
	    /// </summary>
	    protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr){
			    // Runs before the column reads, so if it sets any of the properties below, the
			    // assignments that follow overwrite those values.
			    GetFromExpand(dr);
			    // Each line reads one column through the name in the matching Field* static and
			    // converts it with the helper that fits the property's type: ConvertToDecimal for
			    // non-nullable decimals, ConvertToNullableDecimal or ConvertToNullableDateTime for
			    // nullable ones, ConvertToString for text.
			    ID = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldID]);
			    PARENTID = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPARENTID]);
			    SortCode = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSortCode]);
			    ISPUBLIC = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldISPUBLIC]);
			    CreateBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
			    FULLNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldFULLNAME]);
			    CreateUserId = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
			    ALLOWDELETE = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWDELETE]);
			    QUICKQUERY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldQUICKQUERY]);
			    // Nullable conversion is used here and for the other count, limit and hierarchy
			    // columns, so the entity can carry null for them instead of a forced number.
			    NETWORKORDERS = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldNETWORKORDERS]);
			    LONGITUDE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldLONGITUDE]);
			    // Both audit timestamps come back as nullable DateTime, matching the fields, so no
			    // default date is invented when loading.
			    ModifiedOn = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
			    DISTRICT = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldDISTRICT]);
			    POSTALCODE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPOSTALCODE]);
			    ALLOWEDIT = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWEDIT]);
			    CITY = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCITY]);
			    LAYER = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldLAYER]);
			    DeletionStateCode = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeletionStateCode]);
			    SHORTNAME = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSHORTNAME]);
			    MAXGOODSPAYMENT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMAXGOODSPAYMENT]);
			    DESCRIPTION = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldDESCRIPTION]);
			    Enabled = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[FieldEnabled]);
			    ModifiedUserId = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserId]);
			    LATITUDE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldLATITUDE]);
			    CreateOn = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCreateOn]);
			    PROVINCE = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldPROVINCE]);
			    MANAGECOMPANYID = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMANAGECOMPANYID]);
			    SIMPLESPELLING = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldSIMPLESPELLING]);
			    Code = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldCode]);
			    MAXTOPAYMENT = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldMAXTOPAYMENT]);
			    // ALLOWGOODSPAY and ALLOWTOPAY are read exactly like the two MAX* limits, with no
			    // link between the pairs.
			    ALLOWGOODSPAY = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldALLOWGOODSPAY]);
			    ALLOWTOPAY = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldALLOWTOPAY]);
			    ModifiedBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
			    // Returning this lets a caller load and use the entity in one expression; the
			    // method has no failure path of its own.
			    return this;
		    }
	    /// <summary>
	    /// A static constructor runs before the first instance is made or any static member is
	    /// read, so the Field* names are set before GetFrom can first use them.
	    /// </summary>
	    static BASEAREAEntityExtend() {
		    // TableName is assigned alongside the column names but never read within this class.
		    TableName = "BASEAREA";
		    // Each value must equal the real column name the data row exposes, since GetFrom looks
		    // columns up by these exact strings; renaming a column means editing its string here.
		    FieldID = "ID";
		    FieldPARENTID = "PARENTID";
		    FieldSortCode = "SortCode";
		    FieldISPUBLIC = "ISPUBLIC";
		    FieldCreateBy = "CreateBy";
		    FieldFULLNAME = "FULLNAME";
		    FieldCreateUserId = "CreateUserId";
		    FieldALLOWDELETE = "ALLOWDELETE";
		    FieldQUICKQUERY = "QUICKQUERY";
		    FieldNETWORKORDERS = "NETWORKORDERS";
		    FieldLONGITUDE = "LONGITUDE";
		    FieldModifiedOn = "ModifiedOn";
		    FieldDISTRICT = "DISTRICT";
		    FieldPOSTALCODE = "POSTALCODE";
		    FieldALLOWEDIT = "ALLOWEDIT";
		    FieldCITY = "CITY";
		    FieldLAYER = "LAYER";
		    FieldDeletionStateCode = "DeletionStateCode";
		    FieldSHORTNAME = "SHORTNAME";
		    FieldMAXGOODSPAYMENT = "MAXGOODSPAYMENT";
		    FieldDESCRIPTION = "DESCRIPTION";
		    FieldEnabled = "Enabled";
		    FieldModifiedUserId = "ModifiedUserId";
		    FieldLATITUDE = "LATITUDE";
            FieldCreateOn = "CreateOn";
            FieldPROVINCE = "PROVINCE";
		    FieldMANAGECOMPANYID = "MANAGECOMPANYID";
		    FieldSIMPLESPELLING = "SIMPLESPELLING";
		    FieldCode = "Code";
		    FieldMAXTOPAYMENT = "MAXTOPAYMENT";
		    FieldALLOWGOODSPAY = "ALLOWGOODSPAY";
		    FieldALLOWTOPAY = "ALLOWTOPAY";
		    // This is the last of the 32 column names, one for each property that GetFrom fills.
		    FieldModifiedBy = "ModifiedBy";
	    }
    }
}
