/*
 * Maps one row of the ITEMSORDERTYPE table onto a serializable entity object. Each column has a
 * public static string holding its name and a matching property. GetFrom uses those names to test
 * whether a row carries the column and, only if it does, converts the cell into the property. The
 * constructor sets the string properties to empty before calling InitDefaultValue, so a new
 * object, or one filled from a partial row, holds empty strings rather than null for columns that
 * were never read.
 */
using DotNet.Model;
using DotNet.Utilities;
using System;
namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// ITEMSORDERTYPEEntity:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ITEMSORDERTYPEEntity : BaseEntity
    {
        #region 属性成员
        /// <summary>
        /// 表名
        /// </summary>
        [FieldDescription("", true)]
        public static string TableName = "ITEMSORDERTYPE";

        /// <summary>
        /// ID
        /// </summary>
        public static string FieldId = "ID";
        /// <summary>
        /// Each static name string is both the ContainsColumn test and the row indexer key in
        /// GetFrom, so a column's name is changed in one place only.
        /// </summary>
        [FieldDescription("ID", true)]
        public decimal Id { get; set; }

        /// <summary>
        /// PARENTID
        /// </summary>
        public static string FieldParentid = "PARENTID";
        [FieldDescription("PARENTID", true)]
        public decimal? Parentid { get; set; }

        /// <summary>
        /// DESCRIPTION
        /// </summary>
        public static string FieldDescription = "DESCRIPTION";
        [FieldDescription("DESCRIPTION", true)]
        public string Description { get; set; }

        /// <summary>
        /// ENABLED
        /// </summary>
        public static string FieldEnabled = "ENABLED";
        /// <summary>
        /// Enabled, Ispublic, Allowdelete and Allowedit are non-nullable decimals, so they hold
        /// zero on a new object until a row or InitDefaultValue sets them.
        /// </summary>
        [FieldDescription("ENABLED", true)]
        public decimal Enabled { get; set; }

        /// <summary>
        /// MODIFIEDUSERID
        /// </summary>
        public static string FieldModifiedUserId = "MODIFIEDUSERID";
        [FieldDescription("MODIFIEDUSERID", true)]
        public string ModifiedUserId { get; set; }

        /// <summary>
        /// SORTCODE
        /// </summary>
        public static string FieldSortCode = "SORTCODE";
        [FieldDescription("SORTCODE", true)]
        public decimal? SortCode { get; set; }

        /// <summary>
        /// ISPUBLIC
        /// </summary>
        public static string FieldIspublic = "ISPUBLIC";
        [FieldDescription("ISPUBLIC", true)]
        public decimal Ispublic { get; set; }

        /// <summary>
        /// CREATEBY
        /// </summary>
        public static string FieldCreateBy = "CREATEBY";
        [FieldDescription("CREATEBY", true)]
        public string CreateBy { get; set; }

        /// <summary>
        /// CREATEON
        /// </summary>
        public static string FieldCreateOn = "CREATEON";
        /// <summary>
        /// Both timestamps are nullable, so an entity built without these columns reports no time
        /// rather than a default date.
        /// </summary>
        [FieldDescription("CREATEON", true)]
        public DateTime? CreateOn { get; set; }

        /// <summary>
        /// ITEMVALUE
        /// </summary>
        public static string FieldItemvalue = "ITEMVALUE";
        [FieldDescription("ITEMVALUE", true)]
        public string Itemvalue { get; set; }

        /// <summary>
        /// CREATEUSERID
        /// </summary>
        public static string FieldCreateUserId = "CREATEUSERID";
        [FieldDescription("CREATEUSERID", true)]
        public string CreateUserId { get; set; }

        /// <summary>
        /// ALLOWDELETE
        /// </summary>
        public static string FieldAllowdelete = "ALLOWDELETE";
        [FieldDescription("ALLOWDELETE", true)]
        public decimal Allowdelete { get; set; }

        /// <summary>
        /// MODIFIEDON
        /// </summary>
        public static string FieldModifiedOn = "MODIFIEDON";
        [FieldDescription("MODIFIEDON", true)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// ITEMNAME
        /// </summary>
        public static string FieldItemname = "ITEMNAME";
        [FieldDescription("ITEMNAME", true)]
        public string Itemname { get; set; }

        /// <summary>
        /// ALLOWEDIT
        /// </summary>
        public static string FieldAllowedit = "ALLOWEDIT";
        [FieldDescription("ALLOWEDIT", true)]
        public decimal Allowedit { get; set; }

        /// <summary>
        /// MODIFIEDBY
        /// </summary>
        public static string FieldModifiedBy = "MODIFIEDBY";
        [FieldDescription("MODIFIEDBY", true)]
        public string ModifiedBy { get; set; }

        /// <summary>
        /// ITEMCODE
        /// </summary>
        public static string FieldItemcode = "ITEMCODE";
        [FieldDescription("ITEMCODE", true)]
        public string Itemcode { get; set; }

        /// <summary>
        /// DELETIONSTATECODE
        /// </summary>
        public static string FieldDeletionStateCode = "DELETIONSTATECODE";
        [FieldDescription("DELETIONSTATECODE",true)]
        public decimal? DeletionStateCode { get; set; }
        #endregion

        #region 获取或设置实体属性
        /// <summary>
        /// 获取或设置实体属性
        /// </summary>
        /// <param name="dr">IDataRow</param>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Base fields are filled first. The column reads below then run on this same instance,
            // which is returned at the end, so the caller gets this object back rather than a new
            // one.
            base.GetFromExpand(dr);
            // Every read is guarded by ContainsColumn, so a row from a query that selects only
            // some columns fills just those properties, and the rest keep what they held before.
            // For a row with only ID and ITEMNAME, Id and Itemname change, while on a new object
            // Description stays empty and Parentid stays null.
            if (dr.ContainsColumn(FieldId))
            {
                Id = BaseBusinessLogic.ConvertToDecimal(dr[FieldId]);
            }
            if (dr.ContainsColumn(FieldParentid))
            {
                // The nullable columns use ConvertToNullableDecimal so that the result can hold no
                // value. The non-nullable properties use ConvertToDecimal and must end up with a
                // number.
                Parentid = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldParentid]);
            }
            // Here FieldDescription is the static string holding "DESCRIPTION". Inside attribute
            // brackets the same name resolves to the attribute type instead.
            if (dr.ContainsColumn(FieldDescription))
            {
                Description = BaseBusinessLogic.ConvertToString(dr[FieldDescription]);
            }
            if (dr.ContainsColumn(FieldEnabled))
            {
                Enabled = BaseBusinessLogic.ConvertToDecimal(dr[FieldEnabled]);
            }
            if (dr.ContainsColumn(FieldModifiedUserId))
            {
                ModifiedUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserId]);
            }
            if (dr.ContainsColumn(FieldSortCode))
            {
                SortCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSortCode]);
            }
            if(dr.ContainsColumn(FieldIspublic))
            {
                Ispublic = BaseBusinessLogic.ConvertToDecimal(dr[FieldIspublic]);
            }
            if (dr.ContainsColumn(FieldCreateBy))
            {
                CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            }
            if (dr.ContainsColumn(FieldCreateOn))
            {
                CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCreateOn]);
            }
            if (dr.ContainsColumn(FieldItemvalue))
            {
                Itemvalue = BaseBusinessLogic.ConvertToString(dr[FieldItemvalue]);
            }
            if (dr.ContainsColumn(FieldCreateUserId))
            {
                CreateUserId = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
            }
            if (dr.ContainsColumn(FieldAllowdelete))
            {
                Allowdelete = BaseBusinessLogic.ConvertToDecimal(dr[FieldAllowdelete]);
            }
            if (dr.ContainsColumn(FieldModifiedOn))
            {
                ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            }
            if (dr.ContainsColumn(FieldItemname))
            {
                Itemname = BaseBusinessLogic.ConvertToString(dr[FieldItemname]);
            }
            if (dr.ContainsColumn(FieldAllowedit))
            {
                Allowedit = BaseBusinessLogic.ConvertToDecimal(dr[FieldAllowedit]);
            }
            if (dr.ContainsColumn(FieldModifiedBy))
            {
                ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            }
            if (dr.ContainsColumn(FieldItemcode))
            {
                Itemcode = BaseBusinessLogic.ConvertToString(dr[FieldItemcode]);
            }
            // DELETIONSTATECODE is read last, and its nullable property lets a row report no
            // deletion state, which stays distinct from zero.
            if (dr.ContainsColumn(FieldDeletionStateCode))
            {
                DeletionStateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeletionStateCode]);
            }
            // The return type is BaseEntity, so a caller holding the result must cast it to reach
            // these properties.
            return this;
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ITEMSORDERTYPEEntity()
        {
            // Only the string properties are set here. Numeric and date properties start at the
            // language defaults of zero or null.
            Description = string.Empty;
            CreateBy = string.Empty;
            Itemvalue = string.Empty;
            CreateUserId = string.Empty;
            Itemname = string.Empty;
            ModifiedBy = string.Empty;
            Itemcode = string.Empty;
            ModifiedUserId = string.Empty;
            // It runs after the string assignments, so any default it sets for these properties is
            // not overwritten by them.
            this.InitDefaultValue();
        }
        #endregion
    }
}
