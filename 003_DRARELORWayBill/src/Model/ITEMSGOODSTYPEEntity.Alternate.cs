/*
 * Maps one row of the ITEMSGOODSTYPE table onto an entity object. Static string fields hold the
 * table and column names, and GetFrom uses each column name as the key into an IDataRow, converts
 * the value with a BaseBusinessLogic helper, and stores it through the matching property into a
 * private backing field. The properties are plain pass-throughs with no checks, so any value,
 * including null strings or negative flags, is accepted as set.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;
namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 实体类(表:ITEMSGOODSTYPE)
    /// </summary>
    [Serializable]
    public class ITEMSGOODSTYPEEntity : BaseEntity
    {
        #region 构造器
        /// <summary>
        /// Only CreateBy, ITEMVALUE, ITEMNAME, ModifiedBy and ITEMCODE start as empty strings;
        /// DESCRIPTION, ModifiedUserId and CreateUserId keep the default null until GetFrom or a
        /// caller sets them, so code reading a new entity must allow for null in those three.
        /// </summary>
        public ITEMSGOODSTYPEEntity()
        {
            CreateBy=string.Empty;
            ITEMVALUE=string.Empty;
            ITEMNAME=string.Empty;
            ModifiedBy=string.Empty;
            ITEMCODE=string.Empty;
        }
        #endregion

        #region 字段映射
        /// <summary>
        /// Table name for this entity; the Field* values below are the column names GetFrom uses as
        /// keys into the data row, so each string must match the column name exactly or the lookup
        /// for that column fails.
        /// </summary>
        public static string TableName = "ITEMSGOODSTYPE";
        /// <summary>
        /// Each Field* name pairs with one property of the same spelling; renaming a column means
        /// changing the string here, since GetFrom reads every column only through these fields.
        /// </summary>
        public static string FieldID = "ID";
        public static string FieldPARENTID = "PARENTID";
        public static string FieldDESCRIPTION = "DESCRIPTION";
        public static string FieldEnabled = "Enabled";
        public static string FieldModifiedUserId = "ModifiedUserId";
        public static string FieldSortCode = "SortCode";
        public static string FieldISPUBLIC = "ISPUBLIC";
        public static string FieldCreateBy = "CreateBy";
        public static string FieldCreateOn = "CreateOn";
        public static string FieldITEMVALUE = "ITEMVALUE";
        public static string FieldCreateUserId = "CreateUserId";
        public static string FieldALLOWDELETE = "ALLOWDELETE";
        public static string FieldModifiedOn = "ModifiedOn";
        public static string FieldITEMNAME = "ITEMNAME";
        public static string FieldALLOWEDIT = "ALLOWEDIT";
        public static string FieldModifiedBy = "ModifiedBy";
        public static string FieldITEMCODE = "ITEMCODE";
        public static string FieldDeletionStateCode = "DeletionStateCode";
        #endregion

        #region 主键
        /// <summary>
        /// Backing value for ID, read with the non-nullable decimal converter, unlike PARENTID,
        /// SortCode and DeletionStateCode, which may hold null.
        /// </summary>
        decimal id;
        #endregion

        #region 字段
        /// <summary>
        /// Flag-like columns such as Enabled, ISPUBLIC, ALLOWDELETE and ALLOWEDIT are stored as
        /// decimal rather than bool, matching the converters GetFrom applies to them.
        /// </summary>
        decimal? parentId;
        string description;
        decimal enabled;
        string modifiedUserId;
        decimal? sortCode;
        decimal isPublic;
        string createBy;
        DateTime? createOn;
        string itemValue;
        string createUserId;
        decimal allowDelete;
        DateTime? modifiedOn;
        string itemName;
        decimal allowEdit;
        string modifiedBy;
        string itemCode;
        decimal? deletionStateCode;
        #endregion

        #region 属性
        /// <summary>
        /// ID
        /// </summary>
        public decimal ID
        {
            get {return id;}
            set {id=value;}
        }
        /// <summary>
        /// 父ID
        /// </summary>
        public decimal? PARENTID
        {
            get {return parentId;}
            set {parentId=value;}
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string DESCRIPTION
        {
            get {return description;}
            set {description=value;}
        }
        /// <summary>
        /// 是否启用
        /// </summary>
        public decimal Enabled
        {
            get {return enabled;}
            set {enabled=value;}
        }
        /// <summary>
        /// 修改用户ID
        /// </summary>
        public string ModifiedUserId
        {
            get {return modifiedUserId;}
            set {modifiedUserId=value;}
        }
        /// <summary>
        /// 排序码
        /// </summary>
        public decimal? SortCode
        {
            get {return sortCode;}
            set {sortCode=value;}
        }
        /// <summary>
        /// 公开
        /// </summary>
        public decimal ISPUBLIC
        {
            get {return isPublic;}
            set {isPublic=value;}
        }
        /// <summary>
        /// 创建者
        /// </summary>
        public string CreateBy
        {
            get {return createBy;}
            set {createBy=value;}
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateOn
        {
            get {return createOn;}
            set {createOn=value;}
        }
        /// <summary>
        /// 实际值
        /// </summary>
        public string ITEMVALUE
        {
            get {return itemValue;}
            set {itemValue=value;}
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUserId
        {
            get {return createUserId;}
            set {createUserId=value;}
        }
        /// <summary>
        /// 是否允许删除
        /// </summary>
        public decimal ALLOWDELETE
        {
            get {return allowDelete;}
            set {allowDelete=value;}
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime? ModifiedOn
        {
            get {return modifiedOn;}
            set {modifiedOn=value;}
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string ITEMNAME
        {
            get {return itemName;}
            set {itemName=value;}
        }
        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public decimal ALLOWEDIT
        {
            get {return allowEdit;}
            set {allowEdit=value;}
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy
        {
            get {return modifiedBy;}
            set {modifiedBy=value;}
        }
        /// <summary>
        /// 快递物品类型编码
        /// </summary>
        public string ITEMCODE
        {
            get {return itemCode;}
            set {itemCode=value;}
        }
        /// <summary>
        /// 0：正常1：已删除
        /// </summary>
        public decimal? DeletionStateCode
        {
            get {return deletionStateCode;}
            set {deletionStateCode=value;}
        }
        #endregion

        #region 方法
        /// <summary>
        /// Fills this same instance from a row and returns it rather than building a new object, so
        /// a caller holding the entity sees every column value replaced after the call.
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs first, so anything it assigns to the properties below is then
            // overwritten by the column reads that follow.
            GetFromExpand(dr);
            // Non-nullable properties (ID, Enabled, ISPUBLIC, ALLOWDELETE, ALLOWEDIT) go through
            // ConvertToDecimal, while columns that may be empty use ConvertToNullableDecimal;
            // swapping the converter changes the property type it must match.
            ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldID]);
            PARENTID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPARENTID]);
            // String columns go through ConvertToString, so the empty-string defaults set by the
            // constructor are replaced by whatever that helper returns for the row.
            DESCRIPTION = BaseBusinessLogic.ConvertToString(dr[FieldDESCRIPTION]);
            Enabled = BaseBusinessLogic.ConvertToDecimal(dr[FieldEnabled]);
            ModifiedUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserId]);
            SortCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSortCode]);
            ISPUBLIC = BaseBusinessLogic.ConvertToDecimal(dr[FieldISPUBLIC]);
            CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            // CreateOn and ModifiedOn use the nullable DateTime converter, matching their
            // DateTime? properties.
            CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCreateOn]);
            ITEMVALUE = BaseBusinessLogic.ConvertToString(dr[FieldITEMVALUE]);
            CreateUserId = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
            ALLOWDELETE = BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWDELETE]);
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            ITEMNAME = BaseBusinessLogic.ConvertToString(dr[FieldITEMNAME]);
            ALLOWEDIT = BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWEDIT]);
            ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            // ITEMCODE holds the item type code, separate from ITEMVALUE and ITEMNAME, which are
            // read as their own columns.
            ITEMCODE = BaseBusinessLogic.ConvertToString(dr[FieldITEMCODE]);
            // DeletionStateCode is nullable, so a row may yield null here as well as 0 for normal
            // or 1 for deleted, per the property's own comment.
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeletionStateCode]);
            return this;
        }
        #endregion
    }
}
