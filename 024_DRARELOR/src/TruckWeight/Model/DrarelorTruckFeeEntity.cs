/*
 * Maps one row of the DRARELOR_TRUCK_FEE table onto a record of weights, prices, fees and account
 * figures for the leave, region and airport legs, together with who audited it and when it was
 * settled. As in the truck entity, the static Field strings name the columns and GetFrom reads
 * each one through a BaseBusinessLogic converter after calling GetFromExpand, then returns the
 * instance. The class holds values only and computes none of them from the others.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;
using DRARELOR.TruckWeight;
using DotNet.Model;
using DotNet.Utilities;

namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// 4700011:DrarelorTruckFee
    /// </summary>
    public class DrarelorTruckFeeEntity : DotNet.Model.BaseEntity
    {
        #region 实体成员 
        /// <summary>
        /// In this table Id is a string key, while DrarelorTruckEntity uses a decimal Id, so ids from
        /// the two tables are not interchangeable.
        /// </summary>
        private string id = string.Empty;
        /// <summary>
        /// The string backing fields start as string.Empty, so these properties return empty
        /// strings rather than null on a fresh instance.
        /// </summary>
        private string ownerSite = string.Empty;
        private string auditSite = string.Empty;
        private string auditBy = string.Empty;
        private string ownerCenter = string.Empty;
        #endregion

        #region 构造函数
        /// <summary>
        /// DrarelorTruckFee
        /// </summary>		
        public DrarelorTruckFeeEntity()
        {
        }
        #endregion

        #region 表名:DRARELOR_TRUCK_FEE
        /// <summary>
        /// 表名:DRARELOR_TRUCK_FEE
        /// </summary>
        public static string TableName = "DRARELOR_TRUCK_FEE";
        #endregion

        #region 字段名:Id
        /// <summary>
        /// Id
        /// </summary>
        public static string FieldId = "Id";
        #endregion

        #region 字段名:OWNER_SITE
        /// <summary>
        /// OWNER_SITE
        /// </summary>
        public static string FieldOwnerSite = "OWNER_SITE";
        #endregion

        #region 字段名:ARRIVE_REGION_FEE
        /// <summary>
        /// ARRIVE_REGION_FEE
        /// </summary>
        public static string FieldArriveRegionFee = "ARRIVE_REGION_FEE";
        #endregion

        #region 字段名:IS_BALANCED
        /// <summary>
        /// IS_BALANCED
        /// </summary>
        public static string FieldIsBalanced = "IS_BALANCED";
        #endregion

        #region 字段名:ACCOUNT_LEAVE
        /// <summary>
        /// ACCOUNT_LEAVE
        /// </summary>
        public static string FieldAccountLeave = "ACCOUNT_LEAVE";
        #endregion

        #region 字段名:AUDIT_SITE
        /// <summary>
        /// AUDIT_SITE
        /// </summary>
        public static string FieldAuditSite = "AUDIT_SITE";
        #endregion

        #region 字段名:ARRIVE_REGION_WEIGHT
        /// <summary>
        /// ARRIVE_REGION_WEIGHT
        /// </summary>
        public static string FieldArriveRegionWeight = "ARRIVE_REGION_WEIGHT";
        #endregion

        #region 字段名:ARRIVE_WEIGHT
        /// <summary>
        /// ARRIVE_WEIGHT
        /// </summary>
        public static string FieldArriveWeight = "ARRIVE_WEIGHT";
        #endregion

        #region 字段名:ARRIVE_REGION_PRICE
        /// <summary>
        /// ARRIVE_REGION_PRICE
        /// </summary>
        public static string FieldArriveRegionPrice = "ARRIVE_REGION_PRICE";
        #endregion

        #region 字段名:AUDIT_BY
        /// <summary>
        /// AUDIT_BY
        /// </summary>
        public static string FieldAuditBy = "AUDIT_BY";
        #endregion

        #region 字段名:OWNER_SITE_ID
        /// <summary>
        /// OWNER_SITE_ID
        /// </summary>
        public static string FieldOwnerSiteId = "OWNER_SITE_ID";
        #endregion

        #region 字段名:AUDIT_USER_ID
        /// <summary>
        /// AUDIT_USER_ID
        /// </summary>
        public static string FieldAuditUserId = "AUDIT_USER_ID";
        #endregion

        #region 字段名:LEAVE_PRICE
        /// <summary>
        /// LEAVE_PRICE
        /// </summary>
        public static string FieldLeavePrice = "LEAVE_PRICE";
        #endregion

        #region 字段名:OWNER_CENTER_ID
        /// <summary>
        /// OWNER_CENTER_ID
        /// </summary>
        public static string FieldOwnerCenterId = "OWNER_CENTER_ID";
        #endregion

        #region 字段名:OWNER_CENTER
        /// <summary>
        /// OWNER_CENTER
        /// </summary>
        public static string FieldOwnerCenter = "OWNER_CENTER";
        #endregion

        #region 字段名:AUDIT_SITE_ID
        /// <summary>
        /// AUDIT_SITE_ID
        /// </summary>
        public static string FieldAuditSiteId = "AUDIT_SITE_ID";
        #endregion

        #region 字段名:ACCOUNT_BALANCE
        /// <summary>
        /// ACCOUNT_BALANCE
        /// </summary>
        public static string FieldAccountBalance = "ACCOUNT_BALANCE";
        #endregion

        #region 字段名:AUDIT_ON
        /// <summary>
        /// AUDIT_ON
        /// </summary>
        public static string FieldAuditOn = "AUDIT_ON";
        #endregion

        #region 字段名:ACCOUNT_ARRIVE
        /// <summary>
        /// ACCOUNT_ARRIVE
        /// </summary>
        public static string FieldAccountArrive = "ACCOUNT_ARRIVE";
        #endregion

        #region 字段名:ARRIVE_AIR_PRICE
        /// <summary>
        /// ARRIVE_AIR_PRICE
        /// </summary>
        public static string FieldArriveAirPrice = "ARRIVE_AIR_PRICE";
        #endregion

        #region 字段名:LEAVE_WEIGHT
        /// <summary>
        /// LEAVE_WEIGHT
        /// </summary>
        public static string FieldLeaveWeight = "LEAVE_WEIGHT";
        #endregion

        #region 字段名:BALANCED_DATE
        /// <summary>
        /// BALANCED_DATE
        /// </summary>
        public static string FieldBalancedDate = "BALANCED_DATE";
        #endregion

        #region 字段名:ARRIVE_AIR_WEIGHT
        /// <summary>
        /// ARRIVE_AIR_WEIGHT
        /// </summary>
        public static string FieldArriveAirWeight = "ARRIVE_AIR_WEIGHT";
        #endregion

        #region 字段名:ARRIVE_AIR_FEE
        /// <summary>
        /// ARRIVE_AIR_FEE
        /// </summary>
        public static string FieldArriveAirFee = "ARRIVE_AIR_FEE";
        #endregion

        #region 实体属性
        /// <summary>
        /// The label says this key is generated by the processing system. It is held as text up to
        /// 80 characters and read through ConvertToString.
        /// </summary>
        [CNNAME("处理系统生成")]
        [StringLength(80)]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// OwnerSite may be up to 255 characters here, against 80 in DrarelorTruckEntity, so a
        /// value that fits this table may exceed the truck table's limit.
        /// </summary>
        [CNNAME("车场")]
        [StringLength(255)]
        public string OwnerSite
        {
            get { return ownerSite; }
            set { ownerSite = value; }
        }

        /// <summary>
        /// The region fee, weight and price are three independent columns. Nothing here derives one
        /// from the others, so changing a weight or price does not update the matching fee.
        /// </summary>
        [CNNAME("到大区金额")]
        public decimal ArriveRegionFee { get; set; }

        /// <summary>
        /// IsBalanced is a decimal flag whose meaning this class does not define. It sits beside
        /// BalancedDate, but the two columns are read separately and nothing keeps them consistent.
        /// </summary>
        [CNNAME("是否结算")]
        public decimal IsBalanced { get; set; }

        /// <summary>
        /// AccountLeave, AccountArrive and AccountBalance are copied as stored, and no arithmetic
        /// in this class links the balance to the other two.
        /// </summary>
        [CNNAME("离开汇算金额")]
        public decimal AccountLeave { get; set; }

        /// <summary>
        /// The auditing site appears both as text limited to 20 characters and as the numeric
        /// AuditSiteId, and the auditor likewise as AuditBy (an employee number) and AuditUserId.
        /// Each value is read from its own column.
        /// </summary>
        [CNNAME("审核网点")]
        [StringLength(20)]
        public string AuditSite
        {
            get { return auditSite; }
            set { auditSite = value; }
        }

        [CNNAME("到大区重量")]
        public decimal ArriveRegionWeight { get; set; }

        [CNNAME("到达重量")]
        public decimal ArriveWeight { get; set; }

        [CNNAME("到大区价格")]
        public decimal ArriveRegionPrice { get; set; }

        [CNNAME("审核人工号")]
        [StringLength(20)]
        public string AuditBy
        {
            get { return auditBy; }
            set { auditBy = value; }
        }

        [CNNAME("车场ID")]
        public decimal OwnerSiteId { get; set; }

        [CNNAME("审核人ID")]
        public decimal AuditUserId { get; set; }

        /// <summary>
        /// LeavePrice and LeaveWeight describe the leave leg, and the class stores no product of
        /// the two.
        /// </summary>
        [CNNAME("离开价格")]
        public decimal LeavePrice { get; set; }

        [CNNAME("中心ID")]
        public decimal OwnerCenterId { get; set; }

        [StringLength(255)]
        public string OwnerCenter
        {
            get { return ownerCenter; }
            set { ownerCenter = value; }
        }

        [CNNAME("审核网点id")]
        public decimal AuditSiteId { get; set; }

        [CNNAME("账户余额")]
        public decimal AccountBalance { get; set; }

        /// <summary>
        /// AuditOn is a non-nullable DateTime, so a loaded record always holds some audit time.
        /// BalancedDate is nullable and can stay empty.
        /// </summary>
        [CNNAME("审核时间")]
        public DateTime AuditOn { get; set; }

        [CNNAME("账户到达")]
        public decimal AccountArrive { get; set; }

        /// <summary>
        /// ArriveAirPrice, ArriveAirWeight and ArriveAirFee form the airport-leg triple, stored
        /// independently like the region-leg values.
        /// </summary>
        [CNNAME("到航空港金额")]
        public decimal ArriveAirPrice { get; set; }

        [CNNAME("离开重量")]
        public decimal LeaveWeight { get; set; }

        [CNNAME("结算日期")]
        public DateTime? BalancedDate { get; set; }

        [CNNAME("到航空港重量")]
        public decimal ArriveAirWeight { get; set; }

        [CNNAME("到航空港金额")]
        public decimal ArriveAirFee { get; set; }
        #endregion

        #region 得到/设置实体数据
        /// <summary>
        /// 得到/设置实体数据
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand is called on the same row before the typed columns are copied. Every
            // setter below is a plain assignment, so their order has no effect on the result.
            GetFromExpand(dr);
            // The key goes through ConvertToString, which keeps this table's text Id, unlike the
            // decimal conversion used for the truck table.
            this.Id = BaseBusinessLogic.ConvertToString(dr[FieldId]);
            this.OwnerSite = BaseBusinessLogic.ConvertToString(dr[FieldOwnerSite]);
            this.ArriveRegionFee = BaseBusinessLogic.ConvertToDecimal(dr[FieldArriveRegionFee]);
            this.IsBalanced = BaseBusinessLogic.ConvertToDecimal(dr[FieldIsBalanced]);
            this.AccountLeave = BaseBusinessLogic.ConvertToDecimal(dr[FieldAccountLeave]);
            this.AuditSite = BaseBusinessLogic.ConvertToString(dr[FieldAuditSite]);
            this.ArriveRegionWeight = BaseBusinessLogic.ConvertToDecimal(dr[FieldArriveRegionWeight]);
            this.ArriveWeight = BaseBusinessLogic.ConvertToDecimal(dr[FieldArriveWeight]);
            this.ArriveRegionPrice = BaseBusinessLogic.ConvertToDecimal(dr[FieldArriveRegionPrice]);
            this.AuditBy = BaseBusinessLogic.ConvertToString(dr[FieldAuditBy]);
            this.OwnerSiteId = BaseBusinessLogic.ConvertToDecimal(dr[FieldOwnerSiteId]);
            this.AuditUserId = BaseBusinessLogic.ConvertToDecimal(dr[FieldAuditUserId]);
            this.LeavePrice = BaseBusinessLogic.ConvertToDecimal(dr[FieldLeavePrice]);
            this.OwnerCenterId = BaseBusinessLogic.ConvertToDecimal(dr[FieldOwnerCenterId]);
            this.OwnerCenter = BaseBusinessLogic.ConvertToString(dr[FieldOwnerCenter]);
            this.AuditSiteId = BaseBusinessLogic.ConvertToDecimal(dr[FieldAuditSiteId]);
            this.AccountBalance = BaseBusinessLogic.ConvertToDecimal(dr[FieldAccountBalance]);
            // AuditOn uses the non-nullable ConvertToDateTime to match its DateTime type, while
            // BalancedDate on the line after next uses the nullable converter.
            this.AuditOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldAuditOn]);
            this.AccountArrive = BaseBusinessLogic.ConvertToDecimal(dr[FieldAccountArrive]);
            this.ArriveAirPrice = BaseBusinessLogic.ConvertToDecimal(dr[FieldArriveAirPrice]);
            this.LeaveWeight = BaseBusinessLogic.ConvertToDecimal(dr[FieldLeaveWeight]);
            this.BalancedDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldBalancedDate]);
            this.ArriveAirWeight = BaseBusinessLogic.ConvertToDecimal(dr[FieldArriveAirWeight]);
            this.ArriveAirFee = BaseBusinessLogic.ConvertToDecimal(dr[FieldArriveAirFee]);
            // The instance is returned typed as BaseEntity, and callers cast it to
            // DrarelorTruckFeeEntity to use the fee properties.
            return this;
        }
        #endregion
    }
}
