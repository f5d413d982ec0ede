using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 实体类BaseExpressEntity：快递公司(BaseExpress)
    /// </summary>
    public class BaseExpressEntity : BaseEntity
    {
        public BaseExpressEntity()
        {
            Name = string.Empty;
            ShortName = string.Empty;
            Layer = string.Empty;
            Province = string.Empty;
            ProvinceId = string.Empty;
            City = string.Empty;
            CityId = string.Empty;
            County = string.Empty;
            CountyId = string.Empty;
            Address = string.Empty;
            Remark = string.Empty;
            CreateUserName = string.Empty;
            ModifiedUserName = string.Empty;
        }

        /// <summary>
        /// 表名
        /// </summary>
        [FieldDescription("快递公司", true)]
        public static string TableName = "BaseExpress";

        /// <summary>
        /// 主键
        /// </summary>
        public static string FieldId = "ID";

        /// <summary>
        /// 快递公司名称
        /// </summary>
        public static string FieldName = "NAME";

        /// <summary>
        /// 快递公司简称
        /// </summary>
        public static string FiledShortName = "SHORTNAME";

        /// <summary>
        /// 面单类型
        /// </summary>
        public static string FieldLayer = "LAYER";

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
        /// 地址
        /// </summary>
        public static string FieldAddress = "ADDRESS";

        /// <summary>
        /// 备注
        /// </summary>
        public static string FieldRemark = "REMARK";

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
        public decimal? Id { get; set; }

        /// <summary>
        /// 快递公司名称
        /// </summary>
        [FieldDescription("快递公司名称", true)]
        public string Name { get; set; }

        /// <summary>
        /// 快递公司简称
        /// </summary>
        [FieldDescription("快递公司简称", true)]
        public string ShortName { get; set; }

        /// <summary>
        /// 面单类型
        /// </summary>
        [FieldDescription("面单类型", true)]
        public string Layer { get; set; }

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
        /// 地址
        /// </summary>
        [FieldDescription("地址", true)]
        public string Address { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldDescription("备注", true)]
        public string Remark { get; set; }

        /// <summary>
        /// 快递公司名称(普通面单打印的模板列表用)：即 Name
        /// </summary>
        [FieldDescription("快递公司名称", false)]
        public string BingCode { get { return Name; } set { Name = value; } }

        /// <summary>
        /// 运单号规则(正则)：基础数据里没有，空时不限
        /// </summary>
        [FieldDescription("运单号规则", false)]
        public string ExpressRegex { get; set; }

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
        /// 从IDataRow中获取实体
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            GetFromExpand(dr);
            if (dr.ContainsColumn(FieldId))
            {
                Id = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldId]);
            }
            if (dr.ContainsColumn(FieldName))
            {
                Name = BaseBusinessLogic.ConvertToString(dr[FieldName]);
            }
            if (dr.ContainsColumn(FiledShortName))
            {
                ShortName = BaseBusinessLogic.ConvertToString(dr[FiledShortName]);
            }
            if (dr.ContainsColumn(FieldLayer))
            {
                Layer = BaseBusinessLogic.ConvertToString(dr[FieldLayer]);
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
            if (dr.ContainsColumn(FieldRemark))
            {
                Remark = BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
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
