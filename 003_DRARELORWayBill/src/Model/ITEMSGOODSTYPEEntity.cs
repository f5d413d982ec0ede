/*
 * Holds one entry of the goods-type dictionary and fills itself from a database row. The static
 * strings are the column keys that GetFrom uses to index the row, each paired with one property.
 * GetFrom first calls GetFromExpand, then converts every column into its matching property through
 * BaseBusinessLogic helpers, and returns the same instance. The properties are plain get/set
 * wrappers with no validation, so callers can assign any value, including null strings.
 */
namespace DRARELOR.WayBill.Model
{
    using System;
    using System.Runtime.CompilerServices;
    using DotNet.Model;
    using DotNet.Utilities;

    /// <summary>
    /// Every field type below is itself serializable, so whole instances can pass through .NET
    /// serialization.
    /// </summary>
    [Serializable]
    public class ITEMSGOODSTYPEEntity : BaseEntity{
        /// <summary>
        /// Five string fields start as empty strings, while description, modifiedUserId and
        /// createUserId start as null. An unloaded entity therefore returns null from those three
        /// properties but empty text from the others.
        /// </summary>
        private decimal id;
        /// <summary>
        /// Nullable, so an entry can have no parent at all; a null here is distinct from a parent
        /// ID of 0.
        /// </summary>
        private decimal? parentId;
        private string description;
        /// <summary>
        /// Enabled, isPublic, allowDelete and allowEdit are decimals rather than bools, so any test
        /// on them compares numbers. This class gives them no values except what GetFrom reads from
        /// the row.
        /// </summary>
        private decimal enabled;
        private string modifiedUserId;
        private decimal? sortCode;
        private decimal isPublic;
        private string createBy = string.Empty;
        private DateTime? createOn;
        private string itemValue = string.Empty;
        private string createUserId;
        private decimal allowDelete;
        private DateTime? modifiedOn;
        private string itemName = string.Empty;
        private decimal allowEdit;
        private string modifiedBy = string.Empty;
        private string itemCode = string.Empty;
        private decimal? deletionStateCode;
        /// <summary>
        /// GetFrom reads these static fields on each call, so whatever value they hold at that
        /// moment selects the column. Each one must match a column name in the rows passed to
        /// GetFrom.
        /// </summary>
        public static string TableName = "ITEMSGOODSTYPE";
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

        /// <summary>
        /// Non-nullable decimal, so a new entity reports 0 here until GetFrom or a caller sets it.
        /// </summary>
        public decimal ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                id = value;
            }
        }
        public decimal? PARENTID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return parentId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                parentId = value;
            }
        }
        public string DESCRIPTION {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return description;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                description = value;
            }
        }
        public decimal Enabled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return enabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                enabled = value;
            }
        }
        public string ModifiedUserId {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return modifiedUserId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                modifiedUserId = value;
            }
        }
        /// <summary>
        /// Nullable, so any ordering by SortCode has to decide where entries with no sort code
        /// fall.
        /// </summary>
        public decimal? SortCode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return sortCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                sortCode = value;
            }
        }
        public decimal ISPUBLIC {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return isPublic;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                isPublic = value;
            }
        }
        public string CreateBy {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return createBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                createBy = value;
            }
        }
        /// <summary>
        /// CreateOn and ModifiedOn are nullable, so they can hold no timestamp instead of a default
        /// DateTime.
        /// </summary>
        public DateTime? CreateOn {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return createOn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                createOn = value;
            }
        }
        public string ITEMVALUE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return itemValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                itemValue = value;
            }
        }
        public string CreateUserId {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return createUserId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                createUserId = value;
            }
        }
        public decimal ALLOWDELETE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return allowDelete;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                allowDelete = value;
            }
        }
        public DateTime? ModifiedOn {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return modifiedOn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                modifiedOn = value;
            }
        }
        public string ITEMNAME {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return itemName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                itemName = value;
            }
        }
        public decimal ALLOWEDIT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return allowEdit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                allowEdit = value;
            }
        }
        public string ModifiedBy {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return modifiedBy;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                modifiedBy = value;
            }
        }
        public string ITEMCODE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return itemCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                itemCode = value;
            }
        }
        /// <summary>
        /// Loaded like any other column; nothing in this class filters or changes behaviour on its
        /// value.
        /// </summary>
        public decimal? DeletionStateCode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return deletionStateCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                deletionStateCode = value;
            }
        }

        /// <summary>
        /// Protected override, so only BaseEntity or its subclasses can call it. It changes this
        /// instance in place rather than building a new one, and any reference a caller already
        /// holds sees the loaded values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override BaseEntity GetFrom(IDataRow dr){
            // Runs before the column reads, so if it assigns any of the properties below, those
            // values are overwritten by the row's columns.
            GetFromExpand(dr);
            // Each column is read independently and no property depends on another, so the order
            // of these assignments does not matter. Non-nullable decimals go through
            // ConvertToDecimal, while nullable ones go through ConvertToNullableDecimal or
            // ConvertToNullableDateTime. Strings go through ConvertToString. For example, a row
            // whose SortCode column holds 5 yields SortCode = 5.
            ID = BaseBusinessLogic.ConvertToDecimal(dr[FieldID]);
            PARENTID = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPARENTID]);
            DESCRIPTION = BaseBusinessLogic.ConvertToString(dr[FieldDESCRIPTION]);
            Enabled = BaseBusinessLogic.ConvertToDecimal(dr[FieldEnabled]);
            ModifiedUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserId]);
            SortCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSortCode]);
            ISPUBLIC = BaseBusinessLogic.ConvertToDecimal(dr[FieldISPUBLIC]);
            CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCreateOn]);
            ITEMVALUE = BaseBusinessLogic.ConvertToString(dr[FieldITEMVALUE]);
            CreateUserId = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
            ALLOWDELETE = BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWDELETE]);
            ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            ITEMNAME = BaseBusinessLogic.ConvertToString(dr[FieldITEMNAME]);
            ALLOWEDIT = BaseBusinessLogic.ConvertToDecimal(dr[FieldALLOWEDIT]);
            ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            ITEMCODE = BaseBusinessLogic.ConvertToString(dr[FieldITEMCODE]);
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeletionStateCode]);
            // Returning this lets the base class work with the populated entity directly.
            return this;
        }
    }
}
