/*
 * Holds one weighing of a loaded truck: gross, tare and net weight in tons, the truck's ids, type
 * codes and plate, two picture paths, a batch number, a manual-entry flag, audit data and the
 * usual owner, create and modify fields. Column names sit in public static Field* strings beside
 * TableName; each property is a plain get and set, and InserTypeStr and TruckTypeStr have no
 * column and hold only what callers set. GetFrom calls the inherited GetFromExpand, then copies
 * each mapped column into its property and returns the same instance, reading TRUCK_CAR_TYPE and
 * IS_TRAILER through DrarelorTruckEntity's names.
 */
using System;
using DotNet.Utilities;


namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// Entity for one row of DRARELOR_TRUCK_WEIGHT, a loaded-truck weighing. It holds gross, tare and
    /// net weight together with audit, picture-path and batch data.
    /// </summary>
    public class DrarelorTruckWeightEntity : DotNet.Model.BaseEntity
    {
        /// <summary>
        /// Sets nothing itself: every string backed by a private field starts as string.Empty,
        /// while InserTypeStr and TruckTypeStr start as null, decimals and IsManual as 0, nullable
        /// values as null, and CreateOn and RecordDate as default(DateTime).
        /// </summary>
        public DrarelorTruckWeightEntity()
        {
        }

        /// <summary>
        /// TableName and the Field* names are static fields, not constants, shared by all
        /// instances; GetFrom reads their values at each call, so a change made at run time affects
        /// every later load.
        /// </summary>
        public static string TableName = "DRARELOR_TRUCK_WEIGHT";
        /// <summary>
        /// 主键(GUID)
        /// </summary>
        public static string FieldId = "Id";
        /// <summary>
        /// 创建时间()
        /// </summary>
        public static string FieldCreateOn = "CREATE_ON";
        /// <summary>
        /// 创建人(编辑标记)
        /// </summary>
        public static string FieldCreateBy = "CREATE_BY";
        /// <summary>
        /// 车辆二维码()
        /// </summary>
        public static string FieldTruckBarcode = "TRUCK_BARCODE";
        /// <summary>
        /// 记录站点()
        /// </summary>
        public static string FieldRecordSite = "RECORD_SITE";
        /// <summary>
        /// 中心结算备货(0:非中心结算备货；1：中心结算备货)(NUMBER,0)
        /// </summary>
        public static string FieldCenterMarking = "CENTER_MARKING";
        /// <summary>
        /// 修改人(编辑标记)
        /// </summary>
        public static string FieldModifiedBy = "MODIFIED_BY";
        /// <summary>
        /// 审核人(编辑标记)
        /// </summary>
        public static string FieldAuditBy = "AUDIT_BY";
        /// <summary>
        /// 审核人主键(编辑标记)
        /// </summary>
        public static string FieldAuditUserId = "AUDIT_USER_ID";
        /// <summary>
        /// 记录站点
        /// </summary>
        public static string FieldRecordSiteId = "RECORD_SITE_ID";
        /// <summary>
        /// 数据的责任中心
        /// </summary>
        public static string FieldOwnerCenter = "OWNER_CENTER";
        /// <summary>
        /// 审核站点主键
        /// </summary>
        public static string FieldAuditSiteId = "AUDIT_SITE_ID";
        /// <summary>
        /// 车辆称重类型(1:空车称重;0:非空车称重)(NUMBER,0)
        /// </summary>
        public static string FieldWeightType = "WEIGHT_TYPE";
        /// <summary>
        /// 所属单位(编辑标记)
        /// </summary>
        public static string FieldOwnerSite = "OWNER_SITE";
        /// <summary>
        /// 修改日期(清洗时间标记)
        /// </summary>
        public static string FieldModifiedOn = "MODIFIED_ON";
        /// <summary>
        /// 运单总重(毛重)(吨)(FLOAT)
        /// </summary>
        public static string FieldGrossWeight = "GROSS_WEIGHT";
        /// <summary>
        /// 审核时间()
        /// </summary>
        public static string FieldAuditDate = "AUDIT_DATE";
        /// <summary>
        /// 审核站点名称()
        /// </summary>
        public static string FieldAuditSite = "AUDIT_SITE";
        /// <summary>
        /// 车辆主键(NUMBER)
        /// </summary>
        public static string FieldTruckId = "TRUCK_ID";
        /// <summary>
        /// 审核状态(0:未审核;1：已审核)(NUMBER,0)
        /// </summary>
        public static string FieldAuditStatus = "AUDIT_STATUS";
        /// <summary>
        /// 车辆图片2(编辑标记)
        /// </summary>
        public static string FieldPicPath2 = "PIC_PATH2";
        /// <summary>
        /// 车辆编号(NVARCHAR2,50)
        /// </summary>
        public static string FieldTruckNumber = "TRUCK_NUMBER";
        /// <summary>
        /// 皮重(吨)(FLOAT)
        /// </summary>
        public static string FieldTareWeight = "TARE_WEIGHT";
        /// <summary>
        /// 记录日期(外场站点时间)()
        /// </summary>
        public static string FieldRecordDate = "RECORD_DATE";

        /// <summary>
        /// 图片类型(NUMBER,0)
        /// </summary>
        public static string FieldInserType = "INSER_TYPE";
        /// <summary>
        /// 车辆图片1(编辑标记)
        /// </summary>
        public static string FieldPicPath1 = "PIC_PATH1";

        /// <summary>
        /// OWNER_SITE_ID
        /// </summary>
        public static string FieldOwnerSiteId = "OWNER_SITE_ID";
        /// <summary>
        /// OWNER_CENTER_ID
        /// </summary>
        public static string FieldOwnerCenterId = "OWNER_CENTER_ID";
        /// <summary>
        /// 创建人主键
        /// </summary>
        public static string FieldCreateUserId = "CREATE_USER_ID";
        /// <summary>
        /// 修改人主键
        /// </summary>
        public static string FieldModifiedUserId = "MODIFIED_USER_ID";
        /// <summary>
        /// 车辆类型(0:大车、1：小车、2：拖车)(NUMBER,0)
        /// </summary>
        public static string FieldTruckType = "TRUCK_TYPE";
        /// <summary>
        /// 净重(吨)(FLOAT)
        /// </summary>
        public static string FieldNetWeight = "NET_WEIGHT";
        /// <summary>
        /// 车辆车牌()
        /// </summary>
        public static string FieldTruckName = "TRUCK_NAME";
        /// <summary>
        /// 图片类型(NVARCHAR2,50)
        /// </summary>
        public static string FieldInserTypeName = "INSER_TYPE_NAME";
        /// <summary>
        /// 数据状态()
        /// </summary>
        public static string FieldDataState = "DATA_STATE";
        /// <summary>
        /// 数据状态编码()
        /// </summary>
        public static string FieldDataStateCode = "DATA_STATE_CODE";
        public static string FieldCarSignCode = "CAR_SIGN_CODE";
        /// <summary>
        /// 车辆车型(NUMBER,0)
        /// </summary>
        public static string FieldTruckCarType = "TRUCK_CAR_TYPE";
        /// <summary>
        /// 是否主挂梁(NUMBER,0)
        /// </summary>
        public static string FieldIsTrailer = "IS_TRAILER";
        /// <summary>
        /// 批次号
        /// </summary>
        public static string FieldBatchNo = "BATCH_NO";

        /// <summary>
        /// 是否手动录入称重
        /// </summary>
        public static string FieldIsManual = "IS_MANUAL";

        //主键(GUID)
        private string id = string.Empty;
        //创建人(编辑标记)
        private string createBy = string.Empty;
        //车辆二维码()
        private string truckBarcode = string.Empty;
        //记录站点()
        private string recordSite = string.Empty;
        //修改人(编辑标记)
        private string modifiedBy = string.Empty;
        //审核人(编辑标记)
        private string auditBy = string.Empty;
        //数据的责任中心
        private string ownerCenter = string.Empty;
        //所属单位(编辑标记)
        private string ownerSite = string.Empty;
        //审核站点名称()
        private string auditSite = string.Empty;
        //车辆图片2(编辑标记)
        private string picPath2 = string.Empty;
        //车辆编号(NVARCHAR2,50)
        private string truckNumber = string.Empty;
        //车辆图片1(编辑标记)
        private string picPath1 = string.Empty;
        //车辆车牌()
        private string truckName = string.Empty;
        //图片类型(NVARCHAR2,50)
        private string inserTypeName = string.Empty;
        //数据状态()
        private string dataState = string.Empty;
        //数据状态编码()
        private string dataStateCode = string.Empty;
        //批次号
        private string batchNo = string.Empty;

        /// <summary>
        /// No Field* name or GetFrom line fills this; it holds only text a caller assigns, and it
        /// is not kept in step with the numeric InserType.
        /// </summary>
        public string InserTypeStr { get; set; }//称重类型,毛重，皮重
        /// <summary>
        /// Text a caller assigns for the truck kind; it has no column, and setting TruckType does
        /// not change it, nor the other way round.
        /// </summary>
        public string TruckTypeStr { get; set; }//汽车类型，大车、小车、拖车
        /// <summary>
        /// 主键(GUID)
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 创建时间()
        /// </summary>
        private DateTime createOn;

        public DateTime CreateOn
        {
            // Not nullable and loaded with ConvertToDateTime, so it always holds a DateTime; an
            // instance never loaded reads default(DateTime).
            get { return createOn; }
            set { createOn = value; }
        }
        /// <summary>
        /// 创建人(编辑标记)
        /// </summary>
        public string CreateBy
        {
            get { return createBy; }
            set { createBy = value; }
        }
        /// <summary>
        /// 车辆二维码()
        /// </summary>
        public string TruckBarcode
        {
            get { return truckBarcode; }
            set { truckBarcode = value; }
        }
        /// <summary>
        /// 记录站点()
        /// </summary>
        public string RecordSite
        {
            get { return recordSite; }
            set { recordSite = value; }
        }
        /// <summary>
        /// 中心结算备货(0:非中心结算备货；1：中心结算备货)
        /// </summary>
        private decimal centerMarking;

        public decimal CenterMarking
        {
            // Its note gives 0 and 1, but the setter takes any decimal; tests compare decimals,
            // such as CenterMarking == 1m.
            get { return centerMarking; }
            set { centerMarking = value; }
        }
        /// <summary>
        /// 修改人(编辑标记)
        /// </summary>
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }
        /// <summary>
        /// 审核人(编辑标记)
        /// </summary>
        public string AuditBy
        {
            // AuditBy and AuditSite are strings that start as string.Empty, while AuditUserId,
            // AuditSiteId, AuditDate and AuditStatus are nullable, so an entity with no audit data
            // shows "" for the first two and null for the other four.
            get { return auditBy; }
            set { auditBy = value; }
        }
        /// <summary>
        /// 审核人主键(编辑标记)
        /// </summary>
        private decimal? auditUserId;

        public decimal? AuditUserId
        {
            get { return auditUserId; }
            set { auditUserId = value; }
        }
        /// <summary>
        /// 记录站点
        /// </summary>
        private decimal recordSiteId;

        public decimal RecordSiteId
        {
            // Shares its note with RecordSite; this is the decimal id and RecordSite the text,
            // each read from its own column.
            get { return recordSiteId; }
            set { recordSiteId = value; }
        }
        /// <summary>
        /// 数据的责任中心
        /// </summary>
        public string OwnerCenter
        {
            get { return ownerCenter; }
            set { ownerCenter = value; }
        }
        /// <summary>
        /// 审核站点主键
        /// </summary>
        private decimal? auditSiteId;

        public decimal? AuditSiteId
        {
            get { return auditSiteId; }
            set { auditSiteId = value; }
        }
        /// <summary>
        /// 车辆称重类型(1:空车称重;0:非空车称重)
        /// </summary>
        private decimal weightType;

        public decimal WeightType
        {
            // Uses the same 1 and 0 codes as the tare entity's WeightType, held as decimal; the
            // setter does no range check.
            get { return weightType; }
            set { weightType = value; }
        }
        /// <summary>
        /// 所属单位(编辑标记)
        /// </summary>
        public string OwnerSite
        {
            get { return ownerSite; }
            set { ownerSite = value; }
        }
        /// <summary>
        /// 修改日期(清洗时间标记)
        /// </summary>
        private DateTime? modifiedOn;

        public DateTime? ModifiedOn
        {
            // Nullable, so a row without a modification time keeps null; GetFrom reads it with
            // ConvertToNullableDateTime, as it does AuditDate.
            get { return modifiedOn; }
            set { modifiedOn = value; }
        }
        /// <summary>
        /// 运单总重(毛重)(吨)
        /// </summary>
        private decimal grossWeight;

        public decimal GrossWeight
        {
            // Decimal though the column is FLOAT; GrossWeight, TareWeight and NetWeight are the
            // three weights of one weighing, each read from its own column.
            get { return grossWeight; }
            set { grossWeight = value; }
        }
        /// <summary>
        /// 审核时间()
        /// </summary>
        private DateTime? auditDate;

        public DateTime? AuditDate
        {
            get { return auditDate; }
            set { auditDate = value; }
        }
        /// <summary>
        /// 审核站点名称()
        /// </summary>
        public string AuditSite
        {
            get { return auditSite; }
            set { auditSite = value; }
        }
        /// <summary>
        /// 车辆主键
        /// </summary>
        private decimal truckId;

        public decimal TruckId
        {
            // Decimal key of the truck, kept apart from TruckNumber, TruckName and TruckBarcode,
            // which come from their own columns and are not checked against it.
            get { return truckId; }
            set { truckId = value; }
        }
        /// <summary>
        /// 审核状态(0:未审核;1：已审核)
        /// </summary>
        private decimal? auditStatus;

        public decimal? AuditStatus
        {
            // Null is a third state beside the documented 0 and 1: AuditStatus == 1 is false for
            // both 0 and null, and AuditStatus != 1 is true for both, so code that must tell 0
            // from null has to test HasValue.
            get { return auditStatus; }
            set { auditStatus = value; }
        }
        /// <summary>
        /// 车辆图片2(编辑标记)
        /// </summary>
        public string PicPath2
        {
            // PicPath1 and PicPath2 are the only picture data GetFrom loads; rows of
            // DRARELOR_BILL_PICTURE, mapped by DrarelorWeightPictureEntity, are not read by this
            // class.
            get { return picPath2; }
            set { picPath2 = value; }
        }
        /// <summary>
        /// 车辆编号
        /// </summary>
        public string TruckNumber
        {
            get { return truckNumber; }
            set { truckNumber = value; }
        }
        /// <summary>
        /// 皮重(吨)
        /// </summary>
        private decimal tareWeight;

        public decimal TareWeight
        {
            // Read from this row's own TARE_WEIGHT column; GetFrom does not look it up from
            // DrarelorTruckTareEntity.
            get { return tareWeight; }
            set { tareWeight = value; }
        }
        /// <summary>
        /// 记录日期(外场站点时间)()
        /// </summary>
        private DateTime recordDate;

        public DateTime RecordDate
        {
            // Not nullable and separate from CreateOn; its note marks it as the recording site's
            // time.
            get { return recordDate; }
            set { recordDate = value; }
        }
        /// <summary>
        /// 图片类型
        /// </summary>
        private decimal inserType;

        public decimal InserType
        {
            // Numeric picture-type code; InserTypeName holds the matching text from its own
            // column, and neither setter updates the other.
            get { return inserType; }
            set { inserType = value; }
        }
        /// <summary>
        /// 车辆图片1(编辑标记)
        /// </summary>
        public string PicPath1
        {
            get { return picPath1; }
            set { picPath1 = value; }
        }
        /// <summary>
        /// OWNER_SITE_ID
        /// </summary>
        private decimal ownerSiteId;

        public decimal OwnerSiteId
        {
            get { return ownerSiteId; }
            set { ownerSiteId = value; }
        }
        /// <summary>
        /// OWNER_CENTER_ID
        /// </summary>
        private decimal ownerCenterId;

        public decimal OwnerCenterId
        {
            get { return ownerCenterId; }
            set { ownerCenterId = value; }
        }
        /// <summary>
        /// 创建人主键
        /// </summary>
        private decimal createUserId;

        public decimal CreateUserId
        {
            get { return createUserId; }
            set { createUserId = value; }
        }
        /// <summary>
        /// 修改人主键
        /// </summary>
        private decimal? modifiedUserId;

        public decimal? ModifiedUserId
        {
            // Nullable while CreateUserId is not: GetFrom reads MODIFIED_USER_ID with
            // ConvertToNullableDecimal and CREATE_USER_ID with ConvertToDecimal.
            get { return modifiedUserId; }
            set { modifiedUserId = value; }
        }
        /// <summary>
        /// 车辆类型(0:大车、1：小车、2：拖车)
        /// </summary>
        private decimal truckType;

        public decimal TruckType
        {
            // Its note lists 0, 1 and 2, but the setter accepts any decimal, so another stored
            // number is kept as it is; TruckTypeStr is a separate text field.
            get { return truckType; }
            set { truckType = value; }
        }
        /// <summary>
        /// 净重(吨)
        /// </summary>
        private decimal netWeight;

        public decimal NetWeight
        {
            // Loaded from NET_WEIGHT as stored; this class never computes it from the other two,
            // so with GrossWeight 30.5 and TareWeight 12.3 it reads 18.2 only if the stored row
            // already held that value.
            get { return netWeight; }
            set { netWeight = value; }
        }
        /// <summary>
        /// 车辆车牌()
        /// </summary>
        public string TruckName
        {
            get { return truckName; }
            set { truckName = value; }
        }
        /// <summary>
        /// 图片类型
        /// </summary>
        public string InserTypeName
        {
            get { return inserTypeName; }
            set { inserTypeName = value; }
        }
        /// <summary>
        /// 数据状态()
        /// </summary>
        public string DataState
        {
            get { return dataState; }
            set { dataState = value; }
        }
        /// <summary>
        /// 数据状态编码()
        /// </summary>
        public string DataStateCode
        {
            // Text here, while DrarelorWeightPictureEntity keeps DATA_STATE_CODE as decimal.
            get { return dataStateCode; }
            set { dataStateCode = value; }
        }
        /// <summary>
        /// 车辆车型
        /// </summary>
        private decimal truckCarType;
        public decimal TruckCarType
        {
            get { return truckCarType; }
            set { truckCarType = value; }
        }
        /// <summary>
        /// 是否主挂梁
        /// </summary>
        private decimal isTrailer;
        public decimal IsTrailer
        {
            get { return isTrailer; }
            set { isTrailer = value; }
        }
        /// <summary>
        /// 批次号
        /// </summary>
        public string BatchNo
        {
            // Batch number as text; it starts as string.Empty rather than null.
            get { return batchNo; }
            set { batchNo = value; }
        }

        /// <summary>
        /// 是否手动录入称重
        /// </summary>
        private int isManual;
        public int IsManual
        {
            // The only int property in the class; every other number is decimal.
            get { return isManual; }
            set { isManual = value; }
        }

        /// <summary>
        /// Copies one data row into this instance and returns the same object typed as BaseEntity;
        /// a caller casts it back to DrarelorTruckWeightEntity to use the weights.
        /// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
            // Runs before the copies, so if it sets a property that is also assigned below, that
            // property ends with the column value.
            GetFromExpand(dr);
            // Each following line reads one column by the current value of a Field* name and
            // converts it by the property's type; no line checks for a missing column, so the row
            // has to hold every one.
            this.Id = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldId]);
            this.CreateOn = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[DrarelorTruckWeightEntity.FieldCreateOn]);
            this.CreateBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldCreateBy]);
            this.TruckBarcode = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldTruckBarcode]);
            this.RecordSite = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldRecordSite]);
            this.CenterMarking = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldCenterMarking]);
            this.ModifiedBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldModifiedBy]);
            this.AuditBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldAuditBy]);
            // Six columns use nullable converters: AUDIT_USER_ID, AUDIT_SITE_ID, MODIFIED_ON,
            // AUDIT_DATE, AUDIT_STATUS and MODIFIED_USER_ID; the rest always yield a concrete
            // value.
            this.AuditUserId = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DrarelorTruckWeightEntity.FieldAuditUserId]);
            this.RecordSiteId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldRecordSiteId]);
            this.OwnerCenter = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldOwnerCenter]);
            this.AuditSiteId = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DrarelorTruckWeightEntity.FieldAuditSiteId]);
            this.WeightType = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldWeightType]);
            this.OwnerSite = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldOwnerSite]);
            this.ModifiedOn = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[DrarelorTruckWeightEntity.FieldModifiedOn]);
            this.GrossWeight = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldGrossWeight]);
            this.AuditDate = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[DrarelorTruckWeightEntity.FieldAuditDate]);
            this.AuditSite = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldAuditSite]);
            this.TruckId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldTruckId]);
            this.AuditStatus = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DrarelorTruckWeightEntity.FieldAuditStatus]);
            this.PicPath2 = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldPicPath2]);
            this.TruckNumber = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldTruckNumber]);
            this.TareWeight = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldTareWeight]);
            this.RecordDate = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[DrarelorTruckWeightEntity.FieldRecordDate]);
            this.InserType = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldInserType]);
            this.PicPath1 = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldPicPath1]);
            this.OwnerSiteId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldOwnerSiteId]);
            this.OwnerCenterId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldOwnerCenterId]);
            this.CreateUserId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldCreateUserId]);
            this.ModifiedUserId = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DrarelorTruckWeightEntity.FieldModifiedUserId]);
            this.TruckType = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldTruckType]);
            this.NetWeight = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckWeightEntity.FieldNetWeight]);
            this.TruckName = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldTruckName]);
            this.InserTypeName = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldInserTypeName]);
            this.DataState = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldDataState]);
            this.DataStateCode = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldDataStateCode]);
            // TRUCK_CAR_TYPE and IS_TRAILER are looked up by the names defined on
            // DrarelorTruckEntity. The row must contain columns under those names.
            this.TruckCarType = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckEntity.FieldTruckCarType]);
            this.IsTrailer = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckEntity.FieldIsTrailer]);
            // After the two lookups through DrarelorTruckEntity names, the remaining columns again
            // use this class's own Field* names.
            this.BatchNo = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckWeightEntity.FieldBatchNo]);
            // Unlike the other numeric lines, this one calls ConvertToInt and hands it 0 as a
            // second argument, to fill the int IsManual.
            this.IsManual = DotNet.Utilities.BaseBusinessLogic.ConvertToInt(dr[DrarelorTruckWeightEntity.FieldIsManual], 0);
            return this;
        }
    }
}
