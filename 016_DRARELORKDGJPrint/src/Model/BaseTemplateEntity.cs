using System;
using DotNet.Business;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 实体类BaseTemplateEntity：面单模板(BaseTemplate)
    /// </summary>
    public class BaseTemplateEntity : BaseEntity
    {
        public BaseTemplateEntity()
        {
            Name = string.Empty;
            Layer = string.Empty;
            Width = string.Empty;
            Length = string.Empty;
            FilePath = string.Empty;
            ExpressId = string.Empty;
            BackgroundImagePath = string.Empty;
            Remark = string.Empty;
            CreateUserName = string.Empty;
            ModifiedUserName = string.Empty;
        }

        /// <summary>
        /// 表名
        /// </summary>
        [FieldDescription("面单模板", true)]
        public static string TableName = "BaseTemplate";

        /// <summary>
        /// 主键
        /// </summary>
        public static string FieldId = "ID";

        /// <summary>
        /// 模板名称
        /// </summary>
        public static string FieldName = "NAME";

        /// <summary>
        /// 面单类型
        /// </summary>
        public static string FieldLayer = "LAYER";

        /// <summary>
        /// 宽
        /// </summary>
        public static string FieldWidth = "WIDTH";

        /// <summary>
        /// 长
        /// </summary>
        public static string FieldLength = "LENGTH";

        /// <summary>
        /// 模板文件路径
        /// </summary>
        public static string FieldFilePath = "FILEPATH";

        /// <summary>
        /// 快递公司
        /// </summary>
        public static string FieldExpressId = "EXPRESSID";

        /// <summary>
        /// 背景图片路径
        /// </summary>
        public static string FieldBackgroundImagePath = "BACKGROUNDIMAGEPATH";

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
        /// 模板名称
        /// </summary>
        [FieldDescription("模板名称", true)]
        public string Name { get; set; }

        /// <summary>
        /// 面单类型
        /// </summary>
        [FieldDescription("面单类型", true)]
        public string Layer { get; set; }

        /// <summary>
        /// 宽
        /// </summary>
        [FieldDescription("宽", true)]
        public string Width { get; set; }

        /// <summary>
        /// 长
        /// </summary>
        [FieldDescription("长", true)]
        public string Length { get; set; }

        /// <summary>
        /// 模板文件路径
        /// </summary>
        [FieldDescription("模板文件路径", true)]
        public string FilePath { get; set; }

        /// <summary>
        /// 快递公司
        /// </summary>
        [FieldDescription("快递公司", true)]
        public string ExpressId { get; set; }

        /// <summary>
        /// 背景图片路径
        /// </summary>
        [FieldDescription("背景图片路径", true)]
        public string BackgroundImagePath { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        [FieldDescription("备注", true)]
        public string Remark { get; set; }

        /// <summary>
        /// 面单类型(如 电子面单)：即 Layer，打印对话框按 Layer 筛选电子面单模板
        /// </summary>
        public string BillType { get { return Layer; } set { Layer = value; } }

        /// <summary>
        /// 模板状态(如 有效)：存于 Width，打印对话框按 Width 取有效模板
        /// </summary>
        public string Status { get { return Width; } set { Width = value; } }

        /// <summary>
        /// 模板用途(普通面单打印按它取模板)：即 Layer；状态即 Width；模板文件即 FilePath
        /// </summary>
        [FieldDescription("模板用途", false)]
        public string TemplateUse { get { return Layer; } set { Layer = value; } }
        [FieldDescription("状态", false)]
        public string State { get { return Width; } set { Width = value; } }
        [FieldDescription("模板文件", false)]
        public string References { get { return FilePath; } set { FilePath = value; } }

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
            if (dr.ContainsColumn(FieldLayer))
            {
                Layer = BaseBusinessLogic.ConvertToString(dr[FieldLayer]);
            }
            if (dr.ContainsColumn(FieldWidth))
            {
                Width = BaseBusinessLogic.ConvertToString(dr[FieldWidth]);
            }
            if (dr.ContainsColumn(FieldLength))
            {
                Length = BaseBusinessLogic.ConvertToString(dr[FieldLength]);
            }
            if (dr.ContainsColumn(FieldFilePath))
            {
                FilePath = BaseBusinessLogic.ConvertToString(dr[FieldFilePath]);
            }
            if (dr.ContainsColumn(FieldExpressId))
            {
                ExpressId = BaseBusinessLogic.ConvertToString(dr[FieldExpressId]);
            }
            if (dr.ContainsColumn(FieldBackgroundImagePath))
            {
                BackgroundImagePath = BaseBusinessLogic.ConvertToString(dr[FieldBackgroundImagePath]);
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
