// Stand-in for the DotNet.Model standard entities (BaseArea, BaseOrganize, BaseUser, BaseParameter, BaseItemDetails,
// BaseModifyRecord, BaseSequence), written from this code's calls: the table names and columns the code and its
// CREATE TABLE statements name.
using System;
using DotNet.Utilities;

namespace DotNet.Model
{
    [Serializable]
    public class BaseAreaEntity : BaseEntity
    {
        public const string TableName = "BaseArea";
        public const string FieldId = "Id";
        public const string FieldParentId = "ParentId";
        public const string FieldCode = "Code";
        public const string FieldFullName = "FullName";
        public const string FieldShortName = "ShortName";
        public const string FieldLayer = "Layer";
        public const string FieldProvince = "Province";
        public const string FieldCity = "City";
        public const string FieldDistrict = "District";
        public const string FieldSimpleSpelling = "SimpleSpelling";
        public const string FieldQuickQuery = "QuickQuery";
        public const string FieldPostalcode = "Postalcode";
        public const string FieldAllowGoodsPay = "AllowGoodsPay";
        public const string FieldAllowToPay = "AllowToPay";
        public const string FieldEnabled = "Enabled";
        public const string FieldDeletionStateCode = "DeletionStateCode";
        public const string FieldSortCode = "SortCode";

        public string Id { get; set; }
        public string ParentId { get; set; }
        public string ParentID { get { return ParentId; } set { ParentId = value; } }
        public string Parent { get { return ParentId; } set { ParentId = value; } }
        public string Code { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public int? Layer { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string SimpleSpelling { get; set; }
        public string QuickQuery { get; set; }
        public string Postalcode { get; set; }
        public int? AllowGoodsPay { get; set; }
        public int? AllowToPay { get; set; }
        public int? Enabled { get; set; } = 1;
        public int? DeletionStateCode { get; set; } = 0;
        public int? SortCode { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            ParentId = BaseBusinessLogic.ConvertToString(dr[FieldParentId]);
            Code = BaseBusinessLogic.ConvertToString(dr[FieldCode]);
            FullName = BaseBusinessLogic.ConvertToString(dr[FieldFullName]);
            ShortName = BaseBusinessLogic.ConvertToString(dr[FieldShortName]);
            Layer = BaseBusinessLogic.ConvertToNullableInt(dr[FieldLayer]);
            Province = BaseBusinessLogic.ConvertToString(dr[FieldProvince]);
            City = BaseBusinessLogic.ConvertToString(dr[FieldCity]);
            District = BaseBusinessLogic.ConvertToString(dr[FieldDistrict]);
            SimpleSpelling = BaseBusinessLogic.ConvertToString(dr[FieldSimpleSpelling]);
            QuickQuery = BaseBusinessLogic.ConvertToString(dr[FieldQuickQuery]);
            Postalcode = BaseBusinessLogic.ConvertToString(dr[FieldPostalcode]);
            AllowGoodsPay = BaseBusinessLogic.ConvertToNullableInt(dr[FieldAllowGoodsPay]);
            AllowToPay = BaseBusinessLogic.ConvertToNullableInt(dr[FieldAllowToPay]);
            Enabled = BaseBusinessLogic.ConvertToNullableInt(dr[FieldEnabled]);
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldDeletionStateCode]);
            SortCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldSortCode]);
            return this;
        }
    }

    [Serializable]
    public class BaseOrganizeEntity : BaseEntity
    {
        public const string TableName = "BaseOrganize";
        public const string FieldId = "Id";
        public const string FieldParentId = "ParentId";
        public const string FieldCode = "Code";
        public const string FieldShortName = "ShortName";
        public const string FieldFullName = "FullName";
        public const string FieldCategoryCode = "CategoryCode";
        public const string FieldParentName = "ParentName";
        public const string FieldProvince = "Province";
        public const string FieldCity = "City";
        public const string FieldDistrict = "District";
        public const string FieldProvinceId = "ProvinceId";
        public const string FieldCityId = "CityId";
        public const string FieldDistrictId = "DistrictId";
        public const string FieldCompanyId = "CompanyId";
        public const string FieldCompanyCode = "CompanyCode";
        public const string FieldCompanyName = "CompanyName";
        public const string FieldCostCenter = "CostCenter";
        public const string FieldCostCenterId = "CostCenterId";
        public const string FieldFinancialCenter = "FinancialCenter";
        public const string FieldFinancialCenterId = "FinancialCenterId";
        public const string FieldWeightRatio = "WeightRatio";
        public const string FieldAddress = "Address";
        public const string FieldOuterPhone = "OuterPhone";
        public const string FieldEnabled = "Enabled";
        public const string FieldDeletionStateCode = "DeletionStateCode";
        public const string FieldSortCode = "SortCode";

        public string Id { get; set; }
        public string ParentId { get; set; }
        public string Code { get; set; }
        public string ShortName { get; set; }
        public string FullName { get; set; }
        public string CategoryCode { get; set; }
        public string ParentName { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string District { get; set; }
        public string ProvinceId { get; set; }
        public string CityId { get; set; }
        public string DistrictId { get; set; }
        public string DepartmentId { get { return DistrictId; } set { DistrictId = value; } }
        public string CompanyId { get; set; }
        public string CompanyCode { get; set; }
        public string CompanyName { get; set; }
        public string CostCenter { get; set; }
        public string CostCenterId { get; set; }
        public string FinancialCenter { get; set; }
        public string FinancialCenterId { get; set; }
        public int? WeightRatio { get; set; }
        public string Address { get; set; }
        public string OuterPhone { get; set; }
        public int? Enabled { get; set; } = 1;
        public int? DeletionStateCode { get; set; } = 0;
        public int? SortCode { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            ParentId = BaseBusinessLogic.ConvertToString(dr[FieldParentId]);
            Code = BaseBusinessLogic.ConvertToString(dr[FieldCode]);
            ShortName = BaseBusinessLogic.ConvertToString(dr[FieldShortName]);
            FullName = BaseBusinessLogic.ConvertToString(dr[FieldFullName]);
            CategoryCode = BaseBusinessLogic.ConvertToString(dr[FieldCategoryCode]);
            ParentName = BaseBusinessLogic.ConvertToString(dr[FieldParentName]);
            Province = BaseBusinessLogic.ConvertToString(dr[FieldProvince]);
            City = BaseBusinessLogic.ConvertToString(dr[FieldCity]);
            District = BaseBusinessLogic.ConvertToString(dr[FieldDistrict]);
            ProvinceId = BaseBusinessLogic.ConvertToString(dr[FieldProvinceId]);
            CityId = BaseBusinessLogic.ConvertToString(dr[FieldCityId]);
            DistrictId = BaseBusinessLogic.ConvertToString(dr[FieldDistrictId]);
            CompanyId = BaseBusinessLogic.ConvertToString(dr[FieldCompanyId]);
            CompanyCode = BaseBusinessLogic.ConvertToString(dr[FieldCompanyCode]);
            CompanyName = BaseBusinessLogic.ConvertToString(dr[FieldCompanyName]);
            CostCenter = BaseBusinessLogic.ConvertToString(dr[FieldCostCenter]);
            CostCenterId = BaseBusinessLogic.ConvertToString(dr[FieldCostCenterId]);
            FinancialCenter = BaseBusinessLogic.ConvertToString(dr[FieldFinancialCenter]);
            FinancialCenterId = BaseBusinessLogic.ConvertToString(dr[FieldFinancialCenterId]);
            WeightRatio = BaseBusinessLogic.ConvertToNullableInt(dr[FieldWeightRatio]);
            Address = BaseBusinessLogic.ConvertToString(dr[FieldAddress]);
            OuterPhone = BaseBusinessLogic.ConvertToString(dr[FieldOuterPhone]);
            Enabled = BaseBusinessLogic.ConvertToNullableInt(dr[FieldEnabled]);
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldDeletionStateCode]);
            SortCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldSortCode]);
            return this;
        }
    }

    [Serializable]
    public class BaseUserEntity : BaseEntity
    {
        public const string TableName = "BaseUser";
        public const string FieldId = "Id";
        public const string FieldCode = "Code";
        public const string FieldUserName = "UserName";
        public const string FieldRealName = "RealName";
        public const string FieldNickName = "NickName";
        public const string FieldCompanyId = "CompanyId";
        public const string FieldCompanyName = "CompanyName";
        public const string FieldDepartmentId = "DepartmentId";
        public const string FieldDepartmentName = "DepartmentName";
        public const string FieldIsAdministrator = "IsAdministrator";
        public const string FieldEnabled = "Enabled";
        public const string FieldDeletionStateCode = "DeletionStateCode";

        public string Id { get; set; }
        public string Code { get; set; }
        public string UserName { get; set; }
        public string RealName { get; set; }
        public string NickName { get; set; }
        public string CompanyId { get; set; }
        public string CompanyName { get; set; }
        public string DepartmentId { get; set; }
        public string DepartmentName { get; set; }
        public int? IsAdministrator { get; set; }
        public int? Enabled { get; set; } = 1;
        public int? DeletionStateCode { get; set; } = 0;

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            Code = BaseBusinessLogic.ConvertToString(dr[FieldCode]);
            UserName = BaseBusinessLogic.ConvertToString(dr[FieldUserName]);
            RealName = BaseBusinessLogic.ConvertToString(dr[FieldRealName]);
            NickName = BaseBusinessLogic.ConvertToString(dr[FieldNickName]);
            CompanyId = BaseBusinessLogic.ConvertToString(dr[FieldCompanyId]);
            CompanyName = BaseBusinessLogic.ConvertToString(dr[FieldCompanyName]);
            DepartmentId = BaseBusinessLogic.ConvertToString(dr[FieldDepartmentId]);
            DepartmentName = BaseBusinessLogic.ConvertToString(dr[FieldDepartmentName]);
            IsAdministrator = BaseBusinessLogic.ConvertToNullableInt(dr[FieldIsAdministrator]);
            Enabled = BaseBusinessLogic.ConvertToNullableInt(dr[FieldEnabled]);
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldDeletionStateCode]);
            return this;
        }
    }

    /// <summary>One row of BaseParameter: CategoryCode / ParameterId / ParameterCode name a ParameterContent.</summary>
    [Serializable]
    public class BaseParameterEntity : BaseEntity
    {
        public const string TableName = "BaseParameter";
        public const string FieldId = "Id";
        public const string FieldCategoryCode = "CategoryCode";
        public const string FieldParameterId = "ParameterId";
        public const string FieldParameterCode = "ParameterCode";
        public const string FieldParameterContent = "ParameterContent";
        public const string FieldWorked = "Worked";
        public const string FieldEnabled = "Enabled";
        public const string FieldDeletionStateCode = "DeletionStateCode";
        public const string FieldSortCode = "SortCode";
        public const string FieldDescription = "Description";
        public const string FieldCreateOn = "CreateOn";
        public const string FieldModifiedOn = "ModifiedOn";

        public string Id { get; set; }
        public string CategoryCode { get; set; }
        public string ParameterId { get; set; }
        public string ParameterCode { get; set; }
        public string ParameterContent { get; set; }
        public int? Worked { get; set; } = 0;
        public int? Enabled { get; set; } = 1;
        public int? DeletionStateCode { get; set; } = 0;
        public int? SortCode { get; set; }
        public string Description { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            CategoryCode = BaseBusinessLogic.ConvertToString(dr[FieldCategoryCode]);
            ParameterId = BaseBusinessLogic.ConvertToString(dr[FieldParameterId]);
            ParameterCode = BaseBusinessLogic.ConvertToString(dr[FieldParameterCode]);
            ParameterContent = BaseBusinessLogic.ConvertToString(dr[FieldParameterContent]);
            Worked = BaseBusinessLogic.ConvertToNullableInt(dr[FieldWorked]);
            Enabled = BaseBusinessLogic.ConvertToNullableInt(dr[FieldEnabled]);
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldDeletionStateCode]);
            SortCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldSortCode]);
            Description = BaseBusinessLogic.ConvertToString(dr[FieldDescription]);
            return this;
        }
    }

    /// <summary>One row of an items table (ItemsXxx): code, name and value of a list item.</summary>
    [Serializable]
    public class BaseItemDetailsEntity : BaseEntity
    {
        public const string TableName = "BaseItemDetails";
        public const string FieldId = "Id";
        public const string FieldParentId = "ParentId";
        public const string FieldItemCode = "ItemCode";
        public const string FieldItemName = "ItemName";
        public const string FieldItemValue = "ItemValue";
        public const string FieldEnabled = "Enabled";
        public const string FieldDeletionStateCode = "DeletionStateCode";
        public const string FieldSortCode = "SortCode";
        public const string FieldDescription = "Description";

        public string Id { get; set; }
        public string ParentId { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemValue { get; set; }
        public int? Enabled { get; set; } = 1;
        public int? DeletionStateCode { get; set; } = 0;
        public int? SortCode { get; set; }
        public string Description { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            ParentId = BaseBusinessLogic.ConvertToString(dr[FieldParentId]);
            ItemCode = BaseBusinessLogic.ConvertToString(dr[FieldItemCode]);
            ItemName = BaseBusinessLogic.ConvertToString(dr[FieldItemName]);
            ItemValue = BaseBusinessLogic.ConvertToString(dr[FieldItemValue]);
            Enabled = BaseBusinessLogic.ConvertToNullableInt(dr[FieldEnabled]);
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldDeletionStateCode]);
            SortCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldSortCode]);
            Description = BaseBusinessLogic.ConvertToString(dr[FieldDescription]);
            return this;
        }
    }

    /// <summary>One change of one column of one record (BaseModifyRecord).</summary>
    [Serializable]
    public class BaseModifyRecordEntity : BaseEntity
    {
        public const string TableName = "BaseModifyRecord";
        public const string FieldId = "Id";
        public const string FieldTableCode = "TableCode";
        public const string FieldTableDescription = "TableDescription";
        public const string FieldColumnCode = "ColumnCode";
        public const string FieldColumnDescription = "ColumnDescription";
        public const string FieldRecordKey = "RecordKey";
        public const string FieldOldValue = "OldValue";
        public const string FieldNewValue = "NewValue";
        public const string FieldIPAddress = "IPAddress";
        public const string FieldCreateOn = "CreateOn";
        public const string FieldCreateUserId = "CreateUserId";
        public const string FieldCreateBy = "CreateBy";

        public string Id { get; set; }
        public string TableCode { get; set; }
        public string TableDescription { get; set; }
        public string ColumnCode { get; set; }
        public string ColumnDescription { get; set; }
        public string RecordKey { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string IPAddress { get; set; }
        public DateTime? CreateOn { get; set; }
        public string CreateUserId { get; set; }
        public string CreateBy { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            TableCode = BaseBusinessLogic.ConvertToString(dr[FieldTableCode]);
            TableDescription = BaseBusinessLogic.ConvertToString(dr[FieldTableDescription]);
            ColumnCode = BaseBusinessLogic.ConvertToString(dr[FieldColumnCode]);
            ColumnDescription = BaseBusinessLogic.ConvertToString(dr[FieldColumnDescription]);
            RecordKey = BaseBusinessLogic.ConvertToString(dr[FieldRecordKey]);
            OldValue = BaseBusinessLogic.ConvertToString(dr[FieldOldValue]);
            NewValue = BaseBusinessLogic.ConvertToString(dr[FieldNewValue]);
            IPAddress = BaseBusinessLogic.ConvertToString(dr[FieldIPAddress]);
            CreateOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCreateOn]);
            CreateUserId = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
            CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            return this;
        }
    }

    /// <summary>One named counter of BaseSequence.</summary>
    [Serializable]
    public class BaseSequenceEntity : BaseEntity
    {
        public const string TableName = "BaseSequence";
        public const string FieldId = "Id";
        public const string FieldFullName = "FullName";
        public const string FieldPrefix = "Prefix";
        public const string FieldSeparator = "Separator";
        public const string FieldSequence = "Sequence";
        public const string FieldReduction = "Reduction";
        public const string FieldStep = "Step";

        public string Id { get; set; }
        public string FullName { get; set; }
        public string Prefix { get; set; }
        public string Separator { get; set; }
        public int? Sequence { get; set; }
        public int? Reduction { get; set; }
        public int? Step { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            FullName = BaseBusinessLogic.ConvertToString(dr[FieldFullName]);
            Prefix = BaseBusinessLogic.ConvertToString(dr[FieldPrefix]);
            Separator = BaseBusinessLogic.ConvertToString(dr[FieldSeparator]);
            Sequence = BaseBusinessLogic.ConvertToNullableInt(dr[FieldSequence]);
            Reduction = BaseBusinessLogic.ConvertToNullableInt(dr[FieldReduction]);
            Step = BaseBusinessLogic.ConvertToNullableInt(dr[FieldStep]);
            return this;
        }
    }
}

namespace DotNet.Model
{
    /// <summary>One module (menu entry) of BaseModule: the form or web page it opens and its permission code.</summary>
    /// <summary>A user's contact details (BaseUserContact): mobile and when it was last verified by SMS.</summary>
    [Serializable]
    public class BaseUserContactEntity : BaseEntity
    {
        public const string TableName = "BaseUserContact";
        public const string FieldId = "Id";
        public const string FieldMobile = "Mobile";
        public const string FieldMobileVerificationDate = "MobileVerificationDate";

        public string Id { get; set; }
        public string Mobile { get; set; }
        public DateTime? MobileVerificationDate { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            Mobile = BaseBusinessLogic.ConvertToString(dr[FieldMobile]);
            MobileVerificationDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldMobileVerificationDate]);
            return this;
        }
    }

    [Serializable]
    public class BaseModuleEntity : BaseEntity
    {
        public const string TableName = "BaseModule";
        public const string FieldId = "Id";
        public const string FieldParentId = "ParentId";
        public const string FieldCode = "Code";
        public const string FieldFullName = "FullName";
        public const string FieldFormName = "FormName";
        public const string FieldAssemblyName = "AssemblyName";
        public const string FieldNavigateUrl = "NavigateUrl";
        public const string FieldTarget = "Target";
        public const string FieldPermissionItemCode = "PermissionItemCode";
        public const string FieldEnabled = "Enabled";
        public const string FieldDeletionStateCode = "DeletionStateCode";
        public const string FieldSortCode = "SortCode";

        public string Id { get; set; }
        public string ParentId { get; set; }
        public string Code { get; set; }
        public string FullName { get; set; }
        public string FormName { get; set; }
        public string AssemblyName { get; set; }
        public string NavigateUrl { get; set; }
        public string Target { get; set; }
        public string PermissionItemCode { get; set; }
        public int? Enabled { get; set; } = 1;
        public int? DeletionStateCode { get; set; } = 0;
        public int? SortCode { get; set; }

        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            ParentId = BaseBusinessLogic.ConvertToString(dr[FieldParentId]);
            Code = BaseBusinessLogic.ConvertToString(dr[FieldCode]);
            FullName = BaseBusinessLogic.ConvertToString(dr[FieldFullName]);
            FormName = BaseBusinessLogic.ConvertToString(dr[FieldFormName]);
            AssemblyName = BaseBusinessLogic.ConvertToString(dr[FieldAssemblyName]);
            NavigateUrl = BaseBusinessLogic.ConvertToString(dr[FieldNavigateUrl]);
            Target = BaseBusinessLogic.ConvertToString(dr[FieldTarget]);
            PermissionItemCode = BaseBusinessLogic.ConvertToString(dr[FieldPermissionItemCode]);
            Enabled = BaseBusinessLogic.ConvertToNullableInt(dr[FieldEnabled]);
            DeletionStateCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldDeletionStateCode]);
            SortCode = BaseBusinessLogic.ConvertToNullableInt(dr[FieldSortCode]);
            return this;
        }
    }
}
