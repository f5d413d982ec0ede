/*
 * Carries one truck record between layers as plain properties over private fields, and its Copy
 * method turns it into a DrarelorTruckEntity by reflection. Most string fields start as empty
 * strings, while address and identityCard start as null, the dates and user ids as null, and the
 * numeric fields as 0. A DTO copied right after construction therefore hands those values to the
 * entity. TruckCarType and IsTrailer are auto-properties with no listed backing field. Copy
 * carries a property across only when the entity has a writable property with the same name and
 * exactly the same type.
 */
using System;
namespace DRARELOR.TruckWeight.Model.DTO
{
    /// <summary>
    /// 车辆
    /// </summary>
    public class TruckInfoDTO
    {
        /// <summary>
        /// Declared apart from the other fields but also starts empty, so OwnerSite reads as ""
        /// rather than null until set.
        /// </summary>
        private string ownerSite = string.Empty;
        /// <summary>
        /// 已使用同步信息：同步表结构（车辆档案）
        /// </summary>
        public decimal Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        /// <summary>
        /// 所属网点
        /// 
        /// </summary>
        public string OwnerSite
        {
            get { return this.ownerSite; }
            set { this.ownerSite = value; }
        }
        /// <summary>
        /// 修改时间
        /// 
        /// </summary>
        public DateTime? ModifiedOn
        {
            get { return this.modifiedOn; }
            set { this.modifiedOn = value; }
        }
        /// <summary>
        /// 创建时间
        /// 
        /// </summary>
        public DateTime? CreateOn
        {
            get { return this.createOn; }
            set { this.createOn = value; }
        }
        /// <summary>
        /// 录入人
        /// 
        /// </summary>
        public string CreateBy
        {
            get { return this.createBy; }
            set { this.createBy = value; }
        }
        /// <summary>
        /// 车辆条码
        /// 
        /// </summary>
        public string TruckBarcode
        {
            get { return this.truckBarcode; }
            set { this.truckBarcode = value; }
        }
        /// <summary>
        /// 是否启用
        /// 
        /// </summary>
        public decimal Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }
        /// <summary>
        /// 中心标记
        /// 
        /// </summary>
        public decimal CenterMarking
        {
            get { return this.centerMarking; }
            set { this.centerMarking = value; }
        }
        /// <summary>
        /// 车辆打印名称
        /// 
        /// </summary>
        public string TruckNumber
        {
            get { return this.truckNumber; }
            set { this.truckNumber = value; }
        }
        /// <summary>
        /// 临时标记
        /// 
        /// </summary>
        public decimal TempMarking
        {
            get { return this.tempMarking; }
            set { this.tempMarking = value; }
        }
        /// <summary>
        /// 车辆皮重
        /// 
        /// </summary>
        public decimal TareWeight
        {
            get { return this.tareWeight; }
            set { this.tareWeight = value; }
        }
        /// <summary>
        /// 修改人
        /// 
        /// </summary>
        public string ModifiedBy
        {
            get { return this.modifiedBy; }
            set { this.modifiedBy = value; }
        }
        /// <summary>
        /// 删除标识
        /// 
        /// </summary>
        public decimal DeletionStateCode
        {
            get { return this.deletionStateCode; }
            set { this.deletionStateCode = value; }
        }
        /// <summary>
        /// 期满日期
        /// 
        /// </summary>
        public DateTime? TruckEndDate
        {
            get { return this.truckEndDate; }
            set { this.truckEndDate = value; }
        }
        /// <summary>
        /// 所属网点标识
        /// 
        /// </summary>
        public decimal OwnerSiteId
        {
            get { return this.ownerSiteId; }
            set { this.ownerSiteId = value; }
        }
        /// <summary>
        /// 所属分拨中心标识
        /// 
        /// </summary>
        public decimal OwnerCenterId
        {
            get { return this.ownerCenterId; }
            set { this.ownerCenterId = value; }
        }
        /// <summary>
        /// 所属分拨中心
        /// 
        /// </summary>
        public string OwnerCenter
        {
            get { return this.ownerCenter; }
            set { this.ownerCenter = value; }
        }
        /// <summary>
        /// 创建人标识
        /// 
        /// </summary>
        public decimal? CreateUserId
        {
            // Unlike OwnerSiteId and OwnerCenterId, the user ids are nullable, so an unset id
            // stays distinguishable from 0.
            get { return this.createUserId; }
            set { this.createUserId = value; }
        }
        /// <summary>
        /// 修改人标识
        /// 
        /// </summary>
        public decimal? ModifiedUserId
        {
            get { return this.modifiedUserId; }
            set { this.modifiedUserId = value; }
        }
        /// <summary>
        /// 有效开始日期
        /// 
        /// </summary>
        public DateTime? TruckBeginDate
        {
            get { return this.truckBeginDate; }
            set { this.truckBeginDate = value; }
        }
        /// <summary>
        /// 车型(0普通1封闭2卡板)
        /// 
        /// </summary>
        public decimal TruckType
        {
            get { return this.truckType; }
            set { this.truckType = value; }
        }
        /// <summary>
        /// 车辆名称
        /// 
        /// </summary>
        public string TruckName
        {
            get { return this.truckName; }
            set { this.truckName = value; }
        }
        /// <summary>
        /// 司机姓名
        /// 
        /// </summary>
        public string Driver
        {
            get { return this.driver; }
            set { this.driver = value; }
        }
        /// <summary>
        /// 手机号
        /// 
        /// </summary>
        public decimal? Phone
        {
            // Phone is held as a nullable number rather than text, so it is null until set.
            get { return this.phone; }
            set { this.phone = value; }
        }
        /// <summary>
        /// 地址
        /// 
        /// </summary>
        public string Address
        {
            get { return this.address; }
            set { this.address = value; }
        }
        /// <summary>
        /// 身份证号码
        /// 
        /// </summary>
        public string IdentityCard
        {
            get { return this.identityCard; }
            set { this.identityCard = value; }
        }
        /// <summary>
        /// 车辆类型（1.车头，2.挂厢）
        /// 
        /// </summary>
        public decimal TruckCarType { get; set; }
        /// <summary>
        /// 是否挂车（1是/0否）
        /// 
        /// </summary>
        public decimal IsTrailer { get; set; }
        #region private
        /// <summary>
        /// Fields with an initializer start as empty strings; those without one, address and
        /// identityCard, start as null.
        /// </summary>
        private string createBy = string.Empty;
        private decimal id;
        /// <summary>
        /// The nullable dates stay null until set instead of taking DateTime's minimum value.
        /// </summary>
        private DateTime? modifiedOn;
        private DateTime? createOn;
        private string truckBarcode = string.Empty;
        private string truckNumber = string.Empty;
        private decimal enabled;
        private decimal centerMarking;
        private decimal tempMarking;
        private decimal tareWeight;
        private string modifiedBy = string.Empty;
        private decimal deletionStateCode;
        private DateTime? truckEndDate;
        private decimal ownerSiteId;
        private decimal ownerCenterId;
        private string ownerCenter = string.Empty;
        private decimal? createUserId;
        private decimal? modifiedUserId;
        private DateTime? truckBeginDate;
        private decimal truckType;
        private string truckName = string.Empty;
        private string driver = string.Empty;
        private decimal? phone;
        private string address;
        private string identityCard;
        #endregion
        #region constructor
        /// <summary>
        /// The constructor adds nothing; every starting value comes from the field initializers
        /// above.
        /// </summary>
        public TruckInfoDTO()
        {

        }
        #endregion

        /// <summary>
        /// 转为本地班车实体（同名同类型的属性）
        /// </summary>
        public DrarelorTruckEntity Copy()
        {
            DrarelorTruckEntity entity = new DrarelorTruckEntity();
            // GetProperties with no flags returns the public properties, so every property
            // declared here is looked up on the entity by its exact name.
            foreach (System.Reflection.PropertyInfo property in typeof(TruckInfoDTO).GetProperties())
            {
                System.Reflection.PropertyInfo target = typeof(DrarelorTruckEntity).GetProperty(property.Name);
                // A missing property, a read-only target or a type mismatch such as decimal
                // against decimal? is skipped silently, and the entity keeps its own default for
                // that property.
                if (target != null && target.CanWrite && target.PropertyType == property.PropertyType)
                {
                    // Values are read from this instance at call time and the DTO itself is left
                    // unchanged.
                    target.SetValue(entity, property.GetValue(this, null), null);
                }
            }
            // Each call returns a new entity, so later changes to the DTO do not reach an entity
            // already returned.
            return entity;
        }
    }
}
