/*
 * Maps rows of the DRARELOR_PRINT_BILL_COMPLETE table, which records printed bills, to objects,
 * with one property per column: template, merchant, creator, bill type, express company, creation
 * time, order number and bill code. The static Field strings give each property's column name.
 * GetFrom uses those names to copy values out of an IDataRow into this same instance. The
 * constructor sets the defaults that any column missing from the row leaves in place.
 */
using System;


using Newtonsoft.Json;
using DotNet.Model;
using DotNet.Business;
using DotNet.Utilities;

namespace DRARELOR.KDGJPrint.Model
{
    /// <summary>
    /// 实体类ZtoPrintBillCompleteEntity。
    /// 已经打印完成
    /// </summary>
    public class DrarelorPrintBillCompleteEntity : BaseEntity
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public DrarelorPrintBillCompleteEntity()
        {
            // Text properties start as empty strings rather than null, so a row read by GetFrom
            // that lacks one of these columns leaves "" in the property.
            Templateid = string.Empty;
            Templatename = string.Empty;
            Businessesid = string.Empty;
            // Id starts as null, meaning no key has been read or assigned yet. CreateOn is not set
            // here, so it keeps default(DateTime) until a row supplies CREATEON.
            Id = null;
            CreateUserName = string.Empty;
            Layer = string.Empty;
            Expressname = string.Empty;
            OrderNumber = string.Empty;
            BillCode = string.Empty;
        }
        #endregion

        #region 表名、字段名
        /// <summary>
        /// 表名
        /// </summary>
        [DotNet.Model.FieldDescription("已经打印完成", true)]
        public static string TableName = "DRARELOR_PRINT_BILL_COMPLETE";
        /// <summary>
        /// 模板ID
        /// </summary>
        public static string FieldTemplateid = "TEMPLATEID";

        /// <summary>
        /// 模板名称
        /// </summary>
        public static string FieldTemplatename = "TEMPLATENAME";

        /// <summary>
        /// 电子面单商家ID
        /// </summary>
        public static string FieldBusinessesid = "BUSINESSESID";

        /// <summary>
        /// 主键ID
        /// </summary>
        public static string FieldId = "ID";

        /// <summary>
        /// 创建人唯一用户名
        /// </summary>
        public static string FieldCreateUserName = "CREATEUSERNAME";

        /// <summary>
        /// 面单类型(1-普通面单,2-电子面单)
        /// </summary>
        public static string FieldLayer = "LAYER";

        /// <summary>
        /// 面单公司名称
        /// </summary>
        public static string FieldExpressname = "EXPRESSNAME";

        /// <summary>
        /// 创建时间
        /// </summary>
        public static string FieldCreateOn = "CREATEON";

        /// <summary>
        /// 订单号
        /// </summary>
        public static string FieldOrderNumber = "ORDER_NUMBER";

        /// <summary>
        /// 运单号
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";
        #endregion

        #region 属性 
        /// <summary>
        /// 模板ID
        /// <summary>
        [DotNet.Model.FieldDescription("模板ID", true)]
        public string Templateid
        {
            get;
            set;
        }
        /// <summary>
        /// 模板名称
        /// <summary>
        [DotNet.Model.FieldDescription("模板名称", true)]
        public string Templatename
        {
            get;
            set;
        }
        /// <summary>
        /// 电子面单商家ID
        /// <summary>
        [DotNet.Model.FieldDescription("电子面单商家ID", true)]
        public string Businessesid
        {
            get;
            set;
        }
        /// <summary>
        /// 主键ID
        /// <summary>
        [DotNet.Model.FieldDescription("主键ID", true)]
        public decimal? Id
        {
            // The key is a nullable decimal, so an entity with no stored ID can be told apart from
            // one whose ID is zero.
            get;
            set;
        }
        /// <summary>
        /// 创建人唯一用户名
        /// <summary>
        [DotNet.Model.FieldDescription("创建人唯一用户名", true)]
        public string CreateUserName
        {
            get;
            set;
        }
        /// <summary>
        /// 面单类型(1-普通面单,2-电子面单)
        /// <summary>
        [DotNet.Model.FieldDescription("面单类型(1-普通面单,2-电子面单)", true)]
        public string Layer
        {
            // The bill type is stored as free text. Nothing in this class checks that it is "1" or
            // "2".
            get;
            set;
        }
        /// <summary>
        /// 面单公司名称
        /// <summary>
        [DotNet.Model.FieldDescription("面单公司名称", true)]
        public string Expressname
        {
            get;
            set;
        }
        /// <summary>
        /// 创建时间
        /// <summary>
        [DotNet.Model.FieldDescription("创建时间", true)]
        public DateTime CreateOn
        {
            // CreateOn is not nullable, so it cannot express "no time". A fresh entity holds
            // DateTime.MinValue here.
            get;
            set;
        }
        /// <summary>
        /// 订单号
        /// <summary>
        [DotNet.Model.FieldDescription("订单号", true)]
        public string OrderNumber
        {
            get;
            set;
        }
        /// <summary>
        /// 运单号
        /// <summary>
        [DotNet.Model.FieldDescription("运单号", true)]
        public string BillCode
        {
            get;
            set;
        }
        #endregion

        #region getFrom
        /// <summary>
        /// 从IDataRow中获取实体
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs before the column checks below. Anything it assigns to these same
            // properties is replaced by the row's value wherever the row has that column.
            GetFromExpand(dr);
            // Each column is copied only if the row contains it. For example, a row holding just
            // TEMPLATEID and BILL_CODE updates those two properties and leaves every other one at
            // its previous value.
            if (dr.ContainsColumn(FieldTemplateid))
            {
                Templateid = BaseBusinessLogic.ConvertToString(dr[FieldTemplateid]);
            }
            if (dr.ContainsColumn(FieldTemplatename))
            {
                Templatename = BaseBusinessLogic.ConvertToString(dr[FieldTemplatename]);
            }
            if (dr.ContainsColumn(FieldBusinessesid))
            {
                Businessesid = BaseBusinessLogic.ConvertToString(dr[FieldBusinessesid]);
            }
            if (dr.ContainsColumn(FieldId))
            {
                // ID goes through ConvertToNullableDecimal, which returns a decimal? that matches
                // the property's nullable type.
                Id = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldId]);
            }
            if (dr.ContainsColumn(FieldCreateUserName))
            {
                CreateUserName = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserName]);
            }
            if (dr.ContainsColumn(FieldLayer))
            {
                Layer = BaseBusinessLogic.ConvertToString(dr[FieldLayer]);
            }
            if (dr.ContainsColumn(FieldExpressname))
            {
                Expressname = BaseBusinessLogic.ConvertToString(dr[FieldExpressname]);
            }
            if (dr.ContainsColumn(FieldCreateOn))
            {
                // CREATEON is converted to a non-nullable DateTime to match the CreateOn property.
                CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            }
            if (dr.ContainsColumn(FieldOrderNumber))
            {
                OrderNumber = BaseBusinessLogic.ConvertToString(dr[FieldOrderNumber]);
            }
            if (dr.ContainsColumn(FieldBillCode))
            {
                BillCode = BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            }
            // The method fills this instance in place and returns it, so the caller gets back the
            // same object it called GetFrom on, not a copy.
            return this;
        }
        #endregion
    }
}
