using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 实体类DrarelorUserEntity：发件人收件人(DRARELOR_USER)
    /// </summary>
    public class DrarelorUserEntity : BaseEntity
    {
        public DrarelorUserEntity()
        {
            Realname = string.Empty;
            Province = string.Empty;
            ProvinceId = string.Empty;
            City = string.Empty;
            CityId = string.Empty;
            County = string.Empty;
            CountyId = string.Empty;
            Address = string.Empty;
            Company = string.Empty;
            Department = string.Empty;
            TelePhone = string.Empty;
            Mobile = string.Empty;
            Postcode = string.Empty;
            Remark = string.Empty;
            Issendorreceive = string.Empty;
            IsDefault = string.Empty;
            CreateBy = string.Empty;
            CreateUserName = string.Empty;
            ModifiedUserName = string.Empty;
        }

        /// <summary>
        /// 表名
        /// </summary>
        [FieldDescription("发件人收件人", true)]
        public static string TableName = "DRARELOR_USER";

        /// <summary>
        /// 主键
        /// </summary>
        public static string FieldId = "ID";

        /// <summary>
        /// 姓名
        /// </summary>
        public static string FieldRealname = "REALNAME";

        /// <summary>
        /// 省份
        /// </summary>
        public static string FieldProvince = "PROVINCE";

        /// <summary>
        /// 省份编号
        /// </summary>
        public static string FieldProvinceId = "PROVINCEID";

        /// <summary>
        /// 城市
        /// </summary>
        public static string FieldCity = "CITY";

        /// <summary>
        /// 城市编号
        /// </summary>
        public static string FieldCityId = "CITYID";

        /// <summary>
        /// 区县
        /// </summary>
        public static string FieldCounty = "COUNTY";

        /// <summary>
        /// 区县编号
        /// </summary>
        public static string FieldCountyId = "COUNTYID";

        /// <summary>
        /// 详细地址
        /// </summary>
        public static string FieldAddress = "ADDRESS";

        /// <summary>
        /// 单位
        /// </summary>
        public static string FieldCompany = "COMPANY";

        /// <summary>
        /// 部门
        /// </summary>
        public static string FieldDepartment = "DEPARTMENT";

        /// <summary>
        /// 电话
        /// </summary>
        public static string FieldTelePhone = "TELEPHONE";

        /// <summary>
        /// 手机
        /// </summary>
        public static string FieldMobile = "MOBILE";

        /// <summary>
        /// 邮编
        /// </summary>
        public static string FieldPostcode = "POSTCODE";

        /// <summary>
        /// 备注
        /// </summary>
        public static string FieldRemark = "REMARK";

        /// <summary>
        /// 1发件人2收件人
        /// </summary>
        public static string FieldIssendorreceive = "ISSENDORRECEIVE";

        /// <summary>
        /// 是否默认
        /// </summary>
        public static string FieldIsDefault = "ISDEFAULT";

        /// <summary>
        /// 创建人姓名
        /// </summary>
        public static string FieldCreateBy = "CREATEBY";

        /// <summary>
        /// 创建时间
        /// </summary>
        public static string FieldCreateOn = "CREATEON";

        /// <summary>
        /// 创建人
        /// </summary>
        public static string FieldCreateUserName = "CREATEUSERNAME";

        /// <summary>
        /// 修改时间
        /// </summary>
        public static string FieldModifiedOn = "MODIFIEDON";

        /// <summary>
        /// 修改人
        /// </summary>
        public static string FieldModifiedUserName = "MODIFIEDUSERNAME";

        /// <summary>
        /// 主键
        /// </summary>
        [FieldDescription("主键", true)]
        public decimal Id { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [FieldDescription("姓名", true)]
        public string Realname { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [FieldDescription("省份", true)]
        public string Province { get; set; }

        /// <summary>
        /// 省份编号
        /// </summary>
        [FieldDescription("省份编号", true)]
        public string ProvinceId { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [FieldDescription("城市", true)]
        public string City { get; set; }

        /// <summary>
        /// 城市编号
        /// </summary>
        [FieldDescription("城市编号", true)]
        public string CityId { get; set; }

        /// <summary>
        /// 区县
        /// </summary>
        [FieldDescription("区县", true)]
        public string County { get; set; }

        /// <summary>
        /// 区县编号
        /// </summary>
        [FieldDescription("区县编号", true)]
        public string CountyId { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [FieldDescription("详细地址", true)]
        public string Address { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        [FieldDescription("单位", true)]
        public string Company { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        [FieldDescription("部门", true)]
        public string Department { get; set; }

        /// <summary>
        /// 电话
        /// </summary>
        [FieldDescription("电话", true)]
        public string TelePhone { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        [FieldDescription("手机", true)]
        public string Mobile { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        [FieldDescription("邮编", true)]
        public string Postcode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldDescription("备注", true)]
        public string Remark { get; set; }

        /// <summary>
        /// 1发件人2收件人
        /// </summary>
        [FieldDescription("1发件人2收件人", true)]
        public string Issendorreceive { get; set; }

        /// <summary>
        /// 是否默认
        /// </summary>
        [FieldDescription("是否默认", true)]
        public string IsDefault { get; set; }

        /// <summary>
        /// 识别结果用途：1 寄件人，其他 收件人(不入库)
        /// </summary>
        public string FuncCode { get; set; }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        [FieldDescription("创建人姓名", true)]
        public string CreateBy { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [FieldDescription("创建时间", true)]
        public DateTime CreateOn { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        [FieldDescription("创建人", true)]
        public string CreateUserName { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        [FieldDescription("修改时间", true)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        [FieldDescription("修改人", true)]
        public string ModifiedUserName { get; set; }

        /// <summary>
        /// 修改时间(上传地址簿时与后台实体对应)
        /// </summary>
        public DateTime? Modified { get; set; }

        /// <summary>
        /// 从IDataRow中获取实体
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            if (dr.ContainsColumn(FieldId))
            {
                Id = BaseBusinessLogic.ConvertToDecimal(dr[FieldId]);
            }
            if (dr.ContainsColumn(FieldRealname))
            {
                Realname = BaseBusinessLogic.ConvertToString(dr[FieldRealname]);
            }
            if (dr.ContainsColumn(FieldProvince))
            {
                Province = BaseBusinessLogic.ConvertToString(dr[FieldProvince]);
            }
            if (dr.ContainsColumn(FieldProvinceId))
            {
                ProvinceId = BaseBusinessLogic.ConvertToString(dr[FieldProvinceId]);
            }
            if (dr.ContainsColumn(FieldCity))
            {
                City = BaseBusinessLogic.ConvertToString(dr[FieldCity]);
            }
            if (dr.ContainsColumn(FieldCityId))
            {
                CityId = BaseBusinessLogic.ConvertToString(dr[FieldCityId]);
            }
            if (dr.ContainsColumn(FieldCounty))
            {
                County = BaseBusinessLogic.ConvertToString(dr[FieldCounty]);
            }
            if (dr.ContainsColumn(FieldCountyId))
            {
                CountyId = BaseBusinessLogic.ConvertToString(dr[FieldCountyId]);
            }
            if (dr.ContainsColumn(FieldAddress))
            {
                Address = BaseBusinessLogic.ConvertToString(dr[FieldAddress]);
            }
            if (dr.ContainsColumn(FieldCompany))
            {
                Company = BaseBusinessLogic.ConvertToString(dr[FieldCompany]);
            }
            if (dr.ContainsColumn(FieldDepartment))
            {
                Department = BaseBusinessLogic.ConvertToString(dr[FieldDepartment]);
            }
            if (dr.ContainsColumn(FieldTelePhone))
            {
                TelePhone = BaseBusinessLogic.ConvertToString(dr[FieldTelePhone]);
            }
            if (dr.ContainsColumn(FieldMobile))
            {
                Mobile = BaseBusinessLogic.ConvertToString(dr[FieldMobile]);
            }
            if (dr.ContainsColumn(FieldPostcode))
            {
                Postcode = BaseBusinessLogic.ConvertToString(dr[FieldPostcode]);
            }
            if (dr.ContainsColumn(FieldRemark))
            {
                Remark = BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
            }
            if (dr.ContainsColumn(FieldIssendorreceive))
            {
                Issendorreceive = BaseBusinessLogic.ConvertToString(dr[FieldIssendorreceive]);
            }
            if (dr.ContainsColumn(FieldIsDefault))
            {
                IsDefault = BaseBusinessLogic.ConvertToString(dr[FieldIsDefault]);
            }
            if (dr.ContainsColumn(FieldCreateBy))
            {
                CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            }
            if (dr.ContainsColumn(FieldCreateOn))
            {
                CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            }
            if (dr.ContainsColumn(FieldCreateUserName))
            {
                CreateUserName = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserName]);
            }
            if (dr.ContainsColumn(FieldModifiedOn))
            {
                ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            }
            if (dr.ContainsColumn(FieldModifiedUserName))
            {
                ModifiedUserName = BaseBusinessLogic.ConvertToString(dr[FieldModifiedUserName]);
            }
            return this;
        }
    }
}
