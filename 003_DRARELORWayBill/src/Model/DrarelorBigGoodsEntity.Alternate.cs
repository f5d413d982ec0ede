using System;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// DrarelorBigGoodsEntity:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class DrarelorBigGoodsEntity : BaseEntity
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DrarelorBigGoodsEntity()
        {
            // String properties start as empty strings, so a new, unloaded entity never returns
            // null for these fields; GetFrom later overwrites each of them with whatever
            // ConvertToString gives for the row.
            BillCode = string.Empty;
            LoadAddr = string.Empty;
            DispManCode = string.Empty;
            ModifiedBy = string.Empty;
            DispMan = string.Empty;
            ModifiedSite = string.Empty;
            DispProv = string.Empty;
            CreateBy = string.Empty;
            SendSite = string.Empty;
            Remark = string.Empty;
            DispCity = string.Empty;
            DispSite = string.Empty;
            DispCoun = string.Empty;
            // Only strings are set here; decimal and DateTime properties keep their default
            // values, and nullable ones stay null until GetFrom runs.
            Modifysource = string.Empty;
        }

        #region 定义常用字段
        /// <summary>
        /// 表名
        /// </summary>
        public static string TableName = "DRARELOR_BIG_GOODS";
        /// <summary>
        /// 运单号唯一编码 
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";
        /// <summary>
        /// 装货省市区 
        /// </summary>
        public static string FieldLoadAddr = "LOAD_ADDR";
        /// <summary>
        /// 创建日期 
        /// </summary>
        public static string FieldCreateOn = "CREATE_ON";
        /// <summary>
        /// 创建人 
        /// </summary>
        public static string FieldCreateBy = "CREATE_BY";
        /// <summary>
        /// 修改来源 
        /// </summary>
        public static string FieldModifysource = "MODIFYSOURCE";
        /// <summary>
        /// 快递员代收款 
        /// </summary>
        public static string FieldBlBalan = "BL_BALAN";
        /// <summary>
        /// 派费 派费=网点服务费+中心服务费+运费 
        /// </summary>
        public static string FieldDispFee = "DISP_FEE";
        /// <summary>
        /// 派件员编码 
        /// </summary>
        public static string FieldDispManCode = "DISP_MAN_CODE";
        /// <summary>
        /// 长 
        /// </summary>
        public static string FieldLength = "LENGTH";
        /// <summary>
        /// 修改人 
        /// </summary>
        public static string FieldModifiedBy = "MODIFIED_BY";
        /// <summary>
        /// 镇/乡ID 
        /// </summary>
        public static string FieldDispCounId = "DISP_COUN_ID";
        /// <summary>
        /// 派件省ID 
        /// </summary>
        public static string FieldDispProvId = "DISP_PROV_ID";
        /// <summary>
        /// 揽件费 
        /// </summary>
        public static string FieldBlSum = "BL_SUM";
        /// <summary>
        /// 计算服务区类型 
        /// </summary>
        public static string FieldBlCalc = "BL_CALC";
        /// <summary>
        /// 宽 
        /// </summary>
        public static string FieldBreadth = "BREADTH";
        /// <summary>
        /// 派件员 
        /// </summary>
        public static string FieldDispMan = "DISP_MAN";
        /// <summary>
        /// 派件省 
        /// </summary>
        public static string FieldDispProv = "DISP_PROV";
        /// <summary>
        /// 揽件时间 
        /// </summary>
        public static string FieldSendDate = "SEND_DATE";
        /// <summary>
        /// 修改日期 
        /// </summary>
        public static string FieldModifiedOn = "MODIFIED_ON";
        /// <summary>
        /// 派件员ID 
        /// </summary>
        public static string FieldDispId = "DISP_ID";
        /// <summary>
        /// 重量 
        /// </summary>
        public static string FieldWeight = "WEIGHT";
        /// <summary>
        /// 高 
        /// </summary>
        public static string FieldHeight = "HEIGHT";
        /// <summary>
        /// 计算时间 
        /// </summary>
        public static string FieldCalcDate = "CALC_DATE";
        /// <summary>
        /// 揽件网点ID 
        /// </summary>
        public static string FieldSendId = "SEND_ID";
        /// <summary>
        /// 修改人网点ID 
        /// </summary>
        public static string FieldModifiedSiteId = "MODIFIED_SITE_ID";
        /// <summary>
        /// 运单状态代码 
        /// </summary>
        public static string FieldDeltionstateCode = "DELTIONSTATE_CODE";
        /// <summary>
        /// 修改人网点 
        /// </summary>
        public static string FieldModifiedSite = "MODIFIED_SITE";
        /// <summary>
        /// 揽件分公司代码 
        /// </summary>
        public static string FieldGoodsNum = "GOODS_NUM";
        /// <summary>
        /// 结算结款客户时间 
        /// </summary>
        public static string FieldBalanDate = "BALAN_DATE";
        /// <summary>
        /// 派件市ID 
        /// </summary>
        public static string FieldDispCityId = "DISP_CITY_ID";
        /// <summary>
        /// 派件网点 
        /// </summary>
        public static string FieldDispSite = "DISP_SITE";
        /// <summary>
        /// 备注 
        /// </summary>
        public static string FieldRemark = "REMARK";
        /// <summary>
        /// 超重费 
        /// </summary>
        public static string FieldWeightFee = "WEIGHT_FEE";
        /// <summary>
        /// 结算时间 
        /// </summary>
        public static string FieldSumDate = "SUM_DATE";
        /// <summary>
        /// 派件时间 
        /// </summary>
        public static string FieldDispDate = "DISP_DATE";
        /// <summary>
        /// 揽件网点 
        /// </summary>
        public static string FieldSendSite = "SEND_SITE";
        /// <summary>
        /// 创建人ID 
        /// </summary>
        public static string FieldCreateUserId = "CREATE_USER_ID";
        /// <summary>
        /// 修改人ID 
        /// </summary>
        public static string FieldModifiedUserId = "MODIFIED_USER_ID";
        /// <summary>
        /// 中心服务费 
        /// </summary>
        public static string FieldCenteFee = "CENTE_FEE";
        /// <summary>
        /// 派件市 
        /// </summary>
        public static string FieldDispCity = "DISP_CITY";
        /// <summary>
        /// 镇/乡 
        /// </summary>
        public static string FieldDispCoun = "DISP_COUN";
        #endregion

        #region 属性

        /// <summary>
        /// 运单号唯一编码 属性
        /// </summary>
        /// <remarks>
        /// 运单号唯一编码 null
        /// </remarks>
        public string BillCode { get; set; }

        /// <summary>
        /// 装货省市区 属性
        /// </summary>
        /// <remarks>
        /// 装货省市区 null
        /// </remarks>
        public string LoadAddr { get; set; }

        /// <summary>
        /// 创建日期 属性
        /// </summary>
        /// <remarks>
        /// 创建日期 null
        /// </remarks>
        public DateTime CreateOn { get; set; }

        /// <summary>
        /// 创建人 属性
        /// </summary>
        /// <remarks>
        /// 创建人 null
        /// </remarks>
        public string CreateBy { get; set; }

        /// <summary>
        /// 修改来源 属性
        /// </summary>
        /// <remarks>
        /// 修改来源 null
        /// </remarks>
        public string Modifysource { get; set; }

        /// <summary>
        /// 快递员代收款 属性
        /// </summary>
        /// <remarks>
        /// 快递员代收款 null
        /// </remarks>
        public decimal? BlBalan { get; set; }

        /// <summary>
        /// 派费 派费=网点服务费+中心服务费+运费 属性
        /// </summary>
        /// <remarks>
        /// 派费 派费=网点服务费+中心服务费+运费 null
        /// </remarks>
        public decimal? DispFee { get; set; }

        /// <summary>
        /// 派件员编码 属性
        /// </summary>
        /// <remarks>
        /// 派件员编码 null
        /// </remarks>
        public string DispManCode { get; set; }

        /// <summary>
        /// 长 属性
        /// </summary>
        /// <remarks>
        /// 长 null
        /// </remarks>
        public decimal Length { get; set; }

        /// <summary>
        /// 修改人 属性
        /// </summary>
        /// <remarks>
        /// 修改人 null
        /// </remarks>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// 镇/乡ID 属性
        /// </summary>
        /// <remarks>
        /// 镇/乡ID 外键,no 
        /// </remarks>
        public decimal? DispCounId { get; set; }

        /// <summary>
        /// 派件省ID 属性
        /// </summary>
        /// <remarks>
        /// 派件省ID 外键,no 
        /// </remarks>
        public decimal? DispProvId { get; set; }

        /// <summary>
        /// 揽件费 属性
        /// </summary>
        /// <remarks>
        /// 揽件费 null
        /// </remarks>
        public decimal? BlSum { get; set; }

        /// <summary>
        /// 计算服务区类型 属性
        /// </summary>
        /// <remarks>
        /// 计算服务区类型 null
        /// </remarks>
        public decimal? BlCalc { get; set; }

        /// <summary>
        /// 宽 属性
        /// </summary>
        /// <remarks>
        /// 宽 null
        /// </remarks>
        public decimal Breadth { get; set; }

        /// <summary>
        /// 派件员 属性
        /// </summary>
        /// <remarks>
        /// 派件员 null
        /// </remarks>
        public string DispMan { get; set; }

        /// <summary>
        /// 派件省 属性
        /// </summary>
        /// <remarks>
        /// 派件省 null
        /// </remarks>
        public string DispProv { get; set; }

        /// <summary>
        /// 揽件时间 属性
        /// </summary>
        /// <remarks>
        /// 揽件时间 null
        /// </remarks>
        public DateTime SendDate { get; set; }

        /// <summary>
        /// 修改日期 属性
        /// </summary>
        /// <remarks>
        /// 修改日期 null
        /// </remarks>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// 派件员ID 属性
        /// </summary>
        /// <remarks>
        /// 派件员ID 外键,no 
        /// </remarks>
        public decimal? DispId { get; set; }

        /// <summary>
        /// 重量 属性
        /// </summary>
        /// <remarks>
        /// 重量 null
        /// </remarks>
        public decimal? Weight { get; set; }

        /// <summary>
        /// 高 属性
        /// </summary>
        /// <remarks>
        /// 高 null
        /// </remarks>
        public decimal Height { get; set; }

        /// <summary>
        /// 计算时间 属性
        /// </summary>
        /// <remarks>
        /// 计算时间 null
        /// </remarks>
        public DateTime? CalcDate { get; set; }

        /// <summary>
        /// 揽件网点ID 属性
        /// </summary>
        /// <remarks>
        /// 揽件网点ID null
        /// </remarks>
        public decimal SendId { get; set; }

        /// <summary>
        /// 修改人网点ID 属性
        /// </summary>
        /// <remarks>
        /// 修改人网点ID null
        /// </remarks>
        public decimal? ModifiedSiteId { get; set; }

        /// <summary>
        /// 运单状态代码 属性
        /// </summary>
        /// <remarks>
        /// 运单状态代码 null
        /// </remarks>
        public decimal? DeltionstateCode { get; set; }

        /// <summary>
        /// 修改人网点 属性
        /// </summary>
        /// <remarks>
        /// 修改人网点 null
        /// </remarks>
        public string ModifiedSite { get; set; }

        /// <summary>
        /// 揽件分公司代码 属性
        /// </summary>
        /// <remarks>
        /// 揽件分公司代码 null
        /// </remarks>
        public decimal GoodsNum { get; set; }

        /// <summary>
        /// 结算结款客户时间 属性
        /// </summary>
        /// <remarks>
        /// 结算结款客户时间 null
        /// </remarks>
        public DateTime? BalanDate { get; set; }

        /// <summary>
        /// 派件市ID 属性
        /// </summary>
        /// <remarks>
        /// 派件市ID 外键,no 
        /// </remarks>
        public decimal? DispCityId { get; set; }

        /// <summary>
        /// 派件网点 属性
        /// </summary>
        /// <remarks>
        /// 派件网点 null
        /// </remarks>
        public string DispSite { get; set; }

        /// <summary>
        /// 备注 属性
        /// </summary>
        /// <remarks>
        /// 备注 null
        /// </remarks>
        public string Remark { get; set; }

        /// <summary>
        /// 超重费 属性
        /// </summary>
        /// <remarks>
        /// 超重费 null
        /// </remarks>
        public decimal? WeightFee { get; set; }

        /// <summary>
        /// 结算时间 属性
        /// </summary>
        /// <remarks>
        /// 结算时间 null
        /// </remarks>
        public DateTime? SumDate { get; set; }

        /// <summary>
        /// 派件时间 属性
        /// </summary>
        /// <remarks>
        /// 派件时间 null
        /// </remarks>
        public DateTime? DispDate { get; set; }

        /// <summary>
        /// 揽件网点 属性
        /// </summary>
        /// <remarks>
        /// 揽件网点 null
        /// </remarks>
        public string SendSite { get; set; }

        /// <summary>
        /// 创建人ID 属性
        /// </summary>
        /// <remarks>
        /// 创建人ID 每个表预留一个字段.记录字段数据的唯一性ID.如：配送员表表预留ID值(D_ID)  字段表表预留ID值（Z_ID）等...预留字段值是关联大ERP系统的接口ID值 
        /// </remarks>
        public decimal CreateUserId { get; set; }

        /// <summary>
        /// 修改人ID 属性
        /// </summary>
        /// <remarks>
        /// 修改人ID null
        /// </remarks>
        public decimal? ModifiedUserId { get; set; }

        /// <summary>
        /// 中心服务费 属性
        /// </summary>
        /// <remarks>
        /// 中心服务费 null
        /// </remarks>
        public decimal? CenteFee { get; set; }

        /// <summary>
        /// 派件市 属性
        /// </summary>
        /// <remarks>
        /// 派件市 null
        /// </remarks>
        public string DispCity { get; set; }

        /// <summary>
        /// 镇/乡 属性
        /// </summary>
        /// <remarks>
        /// 镇/乡 外键,no 
        /// </remarks>
        public string DispCoun { get; set; }

        #endregion

        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Base-class columns are read first so the typed assignments below are set after it;
            // if a base read ever touched one of these properties, the value from this table's
            // column still wins.
            this.GetFromExpand(dr);
            // Every column named below must be present in the row; this method reads each one by
            // name without checking, so a query that selects fewer columns cannot be mapped by it.
            this.BillCode = (string)BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            this.LoadAddr = (string)BaseBusinessLogic.ConvertToString(dr[FieldLoadAddr]);
            // CreateOn and SendDate are non-nullable DateTime, so a null column cannot be kept as
            // null here; whatever ConvertToDateTime returns for a missing value is stored instead,
            // and callers cannot tell it from a real date.
            this.CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            this.CreateBy = (string)BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            this.Modifysource = (string)BaseBusinessLogic.ConvertToString(dr[FieldModifysource]);
            // Nullable fee columns keep null distinct from zero, so "not yet charged" and "charged
            // nothing" stay apart for BlBalan, DispFee, BlSum, WeightFee and CenteFee.
            this.BlBalan = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlBalan]);
            // The field comment gives DispFee as site service fee plus center service fee plus
            // freight; nothing here computes or checks that sum, it is read as stored. For
            // example, a stored 12.50 stays 12.50 even if CenteFee is 3 and other parts add up
            // differently.
            this.DispFee = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispFee]);
            this.DispManCode = (string)BaseBusinessLogic.ConvertToString(dr[FieldDispManCode]);
            // Length, Breadth and Height are non-nullable decimal while Weight is nullable, so a
            // missing dimension becomes whatever ConvertToDecimal returns for null, but a missing
            // weight stays null.
            this.Length = BaseBusinessLogic.ConvertToDecimal(dr[FieldLength]);
            this.ModifiedBy = (string)BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            // The region IDs are nullable decimals while their names are strings; an ID and its
            // name are read from separate columns and are not checked against each other.
            this.DispCounId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispCounId]);
            this.DispProvId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispProvId]);
            this.BlSum = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlSum]);
            this.BlCalc = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBlCalc]);
            this.Breadth = BaseBusinessLogic.ConvertToDecimal(dr[FieldBreadth]);
            this.DispMan = (string)BaseBusinessLogic.ConvertToString(dr[FieldDispMan]);
            this.DispProv = (string)BaseBusinessLogic.ConvertToString(dr[FieldDispProv]);
            // SendDate is required in this type, unlike DispDate, CalcDate, SumDate and BalanDate,
            // which stay null until the matching step has happened.
            this.SendDate = BaseBusinessLogic.ConvertToDateTime(dr[FieldSendDate]);
            this.ModifiedOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifiedOn]);
            this.DispId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispId]);
            this.Weight = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWeight]);
            this.Height = BaseBusinessLogic.ConvertToDecimal(dr[FieldHeight]);
            this.CalcDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldCalcDate]);
            // SendId is non-nullable, unlike the other site and user IDs, so a pickup site is
            // treated as always present on a record.
            this.SendId = BaseBusinessLogic.ConvertToDecimal(dr[FieldSendId]);
            this.ModifiedSiteId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldModifiedSiteId]);
            // The state code is kept as a raw number; its meaning is not defined in this type.
            this.DeltionstateCode = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDeltionstateCode]);
            this.ModifiedSite = (string)BaseBusinessLogic.ConvertToString(dr[FieldModifiedSite]);
            // GoodsNum is described as a branch code but is held as a non-nullable decimal, so any
            // leading zeros in a code would not survive the conversion.
            this.GoodsNum = BaseBusinessLogic.ConvertToDecimal(dr[FieldGoodsNum]);
            this.BalanDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldBalanDate]);
            this.DispCityId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldDispCityId]);
            this.DispSite = (string)BaseBusinessLogic.ConvertToString(dr[FieldDispSite]);
            this.Remark = (string)BaseBusinessLogic.ConvertToString(dr[FieldRemark]);
            this.WeightFee = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldWeightFee]);
            this.SumDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldSumDate]);
            this.DispDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldDispDate]);
            this.SendSite = (string)BaseBusinessLogic.ConvertToString(dr[FieldSendSite]);
            // CreateUserId is non-nullable while ModifiedUserId is nullable, matching a record
            // that always has a creator but may never have been modified.
            this.CreateUserId = BaseBusinessLogic.ConvertToDecimal(dr[FieldCreateUserId]);
            this.ModifiedUserId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldModifiedUserId]);
            this.CenteFee = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldCenteFee]);
            this.DispCity = (string)BaseBusinessLogic.ConvertToString(dr[FieldDispCity]);
            this.DispCoun = (string)BaseBusinessLogic.ConvertToString(dr[FieldDispCoun]);
            // Returns this same instance so callers can chain or cast the base result; no new
            // entity is made.
            return this;
        }
        #endregion
    }
}
