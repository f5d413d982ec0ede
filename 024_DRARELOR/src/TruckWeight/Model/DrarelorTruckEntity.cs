/*
 * Maps one row of the DRARELOR_TRUCK table onto a typed truck record that holds the plate,
 * barcode, tare weight, driver details, owner site and centre, validity dates and several numeric
 * flags. The public static Field strings hold the column names, and GetFrom uses them as keys into
 * an IDataRow. GetFrom first calls GetFromExpand on the same row, then copies each column through
 * a BaseBusinessLogic converter into its property and returns the instance. The properties carry
 * StringLength limits and CNNAME attributes that give each one a Chinese display label.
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
    /// 4700006:DrarelorTruck
    /// </summary>
    public class DrarelorTruckEntity : DotNet.Model.BaseEntity
    {
        #region 实体成员 
        /// <summary>
        /// The string backing fields start as string.Empty, so a newly constructed entity returns
        /// empty strings rather than null until GetFrom or a setter assigns them. Address and
        /// IdentityCard are auto-properties with no initializer, so they start as null instead.
        /// </summary>
        private string ownerSite = string.Empty;
        private string createBy = string.Empty;
        private string truckBarcode = string.Empty;
        private string truckNumber = string.Empty;
        private string modifiedBy = string.Empty;
        private string ownerCenter = string.Empty;
        private string truckName = string.Empty;
        private string driver = string.Empty;
        #endregion

        #region 构造函数
        /// <summary>
        /// DrarelorTruck
        /// </summary>		
        public DrarelorTruckEntity()
        {
        }
        #endregion

        #region 表名:DRARELOR_TRUCK
        /// <summary>
        /// 表名:DRARELOR_TRUCK
        /// </summary>
        public static string TableName = "DRARELOR_TRUCK";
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

        #region 字段名:MODIFIEDON
        /// <summary>
        /// MODIFIEDON
        /// </summary>
        public static string FieldModifiedOn = "MODIFIEDON";
        #endregion

        #region 字段名:CREATE_ON
        /// <summary>
        /// CREATE_ON
        /// </summary>
        public static string FieldCreateOn = "CREATE_ON";
        #endregion

        #region 字段名:CREATE_BY
        /// <summary>
        /// CREATE_BY
        /// </summary>
        public static string FieldCreateBy = "CREATE_BY";
        #endregion

        #region 字段名:TRUCK_BARCODE
        /// <summary>
        /// TRUCK_BARCODE
        /// </summary>
        public static string FieldTruckBarcode = "TRUCK_BARCODE";
        #endregion

        #region 字段名:Enabled
        /// <summary>
        /// Enabled
        /// </summary>
        public static string FieldEnabled = "Enabled";
        #endregion

        #region 字段名:CENTER_MARKING
        /// <summary>
        /// CENTER_MARKING
        /// </summary>
        public static string FieldCenterMarking = "CENTER_MARKING";
        #endregion

        #region 字段名:TRUCK_NUMBER
        /// <summary>
        /// TRUCK_NUMBER
        /// </summary>
        public static string FieldTruckNumber = "TRUCK_NUMBER";
        #endregion

        #region 字段名:TEMP_MARKING
        /// <summary>
        /// TEMP_MARKING
        /// </summary>
        public static string FieldTempMarking = "TEMP_MARKING";
        #endregion

        #region 字段名:TARE_WEIGHT
        /// <summary>
        /// TARE_WEIGHT
        /// </summary>
        public static string FieldTareWeight = "TARE_WEIGHT";
        #endregion

        #region 字段名:MODIFIED_BY
        /// <summary>
        /// MODIFIED_BY
        /// </summary>
        public static string FieldModifiedBy = "MODIFIED_BY";
        #endregion

        #region 字段名:DELETION_STATE_CODE
        /// <summary>
        /// DELETION_STATE_CODE
        /// </summary>
        public static string FieldDeletionStateCode = "DELETION_STATE_CODE";
        #endregion

        #region 字段名:TRUCK_END_DATE
        /// <summary>
        /// TRUCK_END_DATE
        /// </summary>
        public static string FieldTruckEndDate = "TRUCK_END_DATE";
        #endregion

        #region 字段名:OWNER_SITE_ID
        /// <summary>
        /// OWNER_SITE_ID
        /// </summary>
        public static string FieldOwnerSiteId = "OWNER_SITE_ID";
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

        #region 字段名:CREATE_USER_ID
        /// <summary>
        /// CREATE_USER_ID
        /// </summary>
        public static string FieldCreateUserId = "CREATE_USER_ID";
        #endregion

        #region 字段名:MODIFIED_USER_ID
        /// <summary>
        /// MODIFIED_USER_ID
        /// </summary>
        public static string FieldModifiedUserId = "MODIFIED_USER_ID";
        #endregion

        #region 字段名:TRUCK_BEGIN_DATE
        /// <summary>
        /// TRUCK_BEGIN_DATE
        /// </summary>
        public static string FieldTruckBeginDate = "TRUCK_BEGIN_DATE";
        #endregion

        #region 字段名:TRUCK_TYPE
        /// <summary>
        /// TRUCK_TYPE
        /// </summary>
        public static string FieldTruckType = "TRUCK_TYPE";
        #endregion

        #region 字段名:TRUCK_NAME
        /// <summary>
        /// TRUCK_NAME
        /// </summary>
        public static string FieldTruckName = "TRUCK_NAME";
        #endregion

        #region 字段名:DRIVER
        /// <summary>
        /// DRIVER
        /// </summary>
        public static string FieldDriver = "DRIVER";
        #endregion

        #region 字段名:PHONE
        /// <summary>
        /// PHONE
        /// </summary>
        public static string FieldPhone = "PHONE";
        #endregion

        #region 字段名:ADDRESS
        /// <summary>
        /// ADDRESS
        /// </summary>
        public static string FieldAddress = "ADDRESS";
        #endregion

        #region 字段名:IDENTITY_CARD
        /// <summary>
        /// IDENTITY_CARD
        /// </summary>
        public static string FieldIdentityCard = "IDENTITY_CARD";
        #endregion

        #region 字段名:TRUCK_CAR_TYPE
        /// <summary>
        /// TRUCK_CAR_TYPE
        /// </summary>
        public static string FieldTruckCarType = "TRUCK_CAR_TYPE";
        #endregion

        #region 字段名:IS_TRAILER
        /// <summary>
        /// IS_TRAILER
        /// </summary>
        public static string FieldIsTrailer = "IS_TRAILER";
        #endregion

        #region 实体属性
        /// <summary>
        /// Numeric key that GetFrom fills from the column named by FieldId through
        /// ConvertToDecimal.
        /// </summary>
        [StringLength(80)]
        public decimal Id { get; set; }

        /// <summary>
        /// OwnerSite and OwnerSiteId come from separate columns and are stored independently, and
        /// nothing in this class keeps the name and the id in step. The 80-character limit here is
        /// tighter than the 255 allowed for OwnerSite in DrarelorTruckFeeEntity.
        /// </summary>
        [CNNAME("车场")]
        [StringLength(80)]
        public string OwnerSite
        {
            get { return ownerSite; }
            set { ownerSite = value; }
        }

        /// <summary>
        /// ModifiedOn and CreateOn are declared nullable but GetFrom fills them with
        /// ConvertToDateTime, not with the nullable converter it uses for TruckBeginDate and
        /// TruckEndDate.
        /// </summary>
        [CNNAME("修改于")]
        public DateTime? ModifiedOn { get; set; }

        [CNNAME("创建于")]
        public DateTime? CreateOn { get; set; }

        [CNNAME("创建人")]
        [StringLength(80)]
        public string CreateBy
        {
            get { return createBy; }
            set { createBy = value; }
        }

        /// <summary>
        /// TruckBarcode may hold up to 30 characters, while TruckNumber, the plate labelled 车牌号, is
        /// limited to 20.
        /// </summary>
        [CNNAME("车辆条码")]
        [StringLength(30)]
        public string TruckBarcode
        {
            get { return truckBarcode; }
            set { truckBarcode = value; }
        }

        /// <summary>
        /// Enabled, CenterMarking, TempMarking and DeletionStateCode are decimal columns copied as
        /// plain numbers, and this class neither gives them meanings nor checks their range.
        /// </summary>
        [CNNAME("是否有效")]
        public decimal Enabled { get; set; }

        [CNNAME("中心标识")]
        public decimal CenterMarking { get; set; }

        [CNNAME("车牌号")]
        [StringLength(20)]
        public string TruckNumber
        {
            get { return truckNumber; }
            set { truckNumber = value; }
        }

        [CNNAME("车但标识")]
        public decimal TempMarking { get; set; }

        /// <summary>
        /// Tare weight is copied as a bare decimal with no unit or range check. WeightDTO has its
        /// own TareWeight, and nothing here copies the value into it.
        /// </summary>
        [CNNAME("皮重")]
        public decimal TareWeight { get; set; }

        /// <summary>
        /// ModifiedBy, OwnerCenter and TruckName have no CNNAME attribute, unlike most properties,
        /// so they carry only their StringLength limits.
        /// </summary>
        [StringLength(80)]
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }

        [CNNAME("删除状态")]
        public decimal DeletionStateCode { get; set; }

        [CNNAME("有效结束时间")]
        public DateTime? TruckEndDate { get; set; }

        /// <summary>
        /// These ids come from their own columns and sit beside the OwnerSite and OwnerCenter
        /// names, and GetFrom reads both members of each pair independently.
        /// </summary>
        [CNNAME("车场ID")]
        public decimal OwnerSiteId { get; set; }

        [CNNAME("中心Id")]
        public decimal OwnerCenterId { get; set; }

        [StringLength(255)]
        public string OwnerCenter
        {
            get { return ownerCenter; }
            set { ownerCenter = value; }
        }

        [CNNAME("创建人Id")]
        public decimal CreateUserId { get; set; }

        /// <summary>
        /// CreateUserId is a plain decimal while ModifiedUserId is nullable, so only the modifier's
        /// id can be absent on a loaded record.
        /// </summary>
        [CNNAME("修改人Id")]
        public decimal? ModifiedUserId { get; set; }

        /// <summary>
        /// TruckBeginDate and TruckEndDate are labelled as the start and end of the validity
        /// period, and nothing in this class checks that the start comes before the end.
        /// </summary>
        [CNNAME("有效起始日")]
        public DateTime? TruckBeginDate { get; set; }

        [CNNAME("卡车类别")]
        public decimal TruckType { get; set; }

        [StringLength(20)]
        public string TruckName
        {
            get { return truckName; }
            set { truckName = value; }
        }

        [CNNAME("司机姓名")]
        [StringLength(255)]
        public string Driver
        {
            get { return driver; }
            set { driver = value; }
        }

        [CNNAME("司机手机号")]
        public decimal? Phone { get; set; }

        [CNNAME("司机地址")]
        [StringLength(255)]
        public string Address { get; set; }

        [CNNAME("身份证号码")]
        [StringLength(20)]
        public string IdentityCard { get; set; }

        /// <summary>
        /// The label documents 0 as an internal truck and 1 as an external one, but the property
        /// accepts any decimal and nothing here enforces those two values.
        /// </summary>
        [CNNAME("是否内车[0:内车 1:外车]")]
        public decimal TruckCarType { get; set; }

        /// <summary>
        /// The label marks this as the tractor-head flag. Like the other flags it is a decimal that
        /// is copied without any check.
        /// </summary>
        [CNNAME("是否拖头")]
        public decimal IsTrailer { get; set; }
        #endregion

        #region 得到/设置实体数据
        /// <summary>
        /// 得到/设置实体数据
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // GetFromExpand runs first on the same row, and then each property is copied from the
            // column that its Field string names. The setters are plain assignments with no side
            // effects, so the order of the assignments below can change without affecting the
            // result.
            GetFromExpand(dr);
            // dr is indexed by column name, so renaming a database column means changing the
            // matching Field string. Because those strings are static fields rather than
            // constants, assigning one changes the column read by every instance.
            this.Id = BaseBusinessLogic.ConvertToDecimal(dr[FieldId]);
            this.OwnerSite = BaseBusinessLogic.ConvertToString(dr[FieldOwnerSite]);
            this.ModifiedOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldModifiedOn]);
            this.CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            this.CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            this.TruckBarcode = BaseBusinessLogic.ConvertToString(dr[FieldTruckBarcode]);
            this.Enabled = BaseBusinessLogic.ConvertToDecimal(dr[FieldEnabled]);
            this.CenterMarking = BaseBusinessLogic.ConvertToDecimal(dr[FieldCenterMarking]);
            this.TruckNumber = BaseBusinessLogic.ConvertToString(dr[FieldTruckNumber]);
            this.TempMarking = BaseBusinessLogic.ConvertToDecimal(dr[FieldTempMarking]);
            this.TareWeight = BaseBusinessLogic.ConvertToDecimal(dr[FieldTareWeight]);
            this.ModifiedBy = BaseBusinessLogic.ConvertToString(dr[FieldModifiedBy]);
            this.DeletionStateCode = BaseBusinessLogic.ConvertToDecimal(dr[FieldDeletionStateCode]);
            this.OwnerSiteId = BaseBusinessLogic.ConvertToDecimal(dr[FieldOwnerSiteId]);
            this.OwnerCenterId = BaseBusinessLogic.ConvertToDecimal(dr[FieldOwnerCenterId]);
            this.OwnerCenter = BaseBusinessLogic.ConvertToString(dr[FieldOwnerCenter]);
            this.CreateUserId = BaseBusinessLogic.ConvertToDecimal(dr[FieldCreateUserId]);
            // ModifiedUserId is read through the nullable decimal converter, so a
            // missing modifier stays null instead of becoming a number.
            this.ModifiedUserId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldModifiedUserId]);
            this.TruckType = BaseBusinessLogic.ConvertToDecimal(dr[FieldTruckType]);
            this.TruckName = BaseBusinessLogic.ConvertToString(dr[FieldTruckName]);
            this.Driver = BaseBusinessLogic.ConvertToString(dr[FieldDriver]);
            // Phone is nullable and is read with ConvertToNullableDecimal, so an empty column comes
            // back as null.
            this.Phone = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldPhone]);
            this.Address = BaseBusinessLogic.ConvertToString(dr[FieldAddress]);
            this.IdentityCard = BaseBusinessLogic.ConvertToString(dr[FieldIdentityCard]);
            this.TruckCarType = BaseBusinessLogic.ConvertToDecimal(dr[FieldTruckCarType]);
            // TruckEndDate and TruckBeginDate are read through the nullable date converter, so a
            // missing date stays null.
            this.TruckEndDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldTruckEndDate]);
            this.TruckBeginDate = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldTruckBeginDate]);
            this.IsTrailer = BaseBusinessLogic.ConvertToDecimal(dr[FieldIsTrailer]);
            // The filled instance is returned typed as BaseEntity, so callers must cast it back to
            // reach the truck-specific properties.
            return this;
        }
        #endregion
    }
}
