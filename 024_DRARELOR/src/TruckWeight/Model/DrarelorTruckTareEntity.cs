/*
 * Holds one tare record for a truck: the truck's ids, barcode, number and plate, the tare weight
 * in tons, the sites and centers that own and recorded it, and create, modify and deletion-state
 * data. Column names are kept in public static Field* strings next to TableName, and each property
 * is a plain get and set with no checks. GetFrom is the one method with logic: it calls the
 * inherited GetFromExpand on the row, then copies the columns into the properties in a fixed order
 * and returns the same instance. Two of those columns are looked up through names taken from
 * DrarelorTruckEntity.
 */
using System;
using DotNet.Utilities;


namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// Entity for one row of DRARELOR_TRUCK_TARE, the tare weight recorded for an empty truck. Rows
    /// are loaded through GetFrom, which maps each column by the Field* names below.
    /// </summary>
    public class DrarelorTruckTareEntity : DotNet.Model.BaseEntity
    {
        /// <summary>
        /// Sets nothing itself, so a new instance shows the initializers and defaults: strings
        /// given string.Empty read as empty, truckBarcode, tareTypeName and WeightId read as null,
        /// decimals read 0, the two nullable values read null, and CreateOn and RecordDate read
        /// default(DateTime).
        /// </summary>
        public DrarelorTruckTareEntity()
        {
        }

        /// <summary>
        /// TableName and the Field* names below are static fields rather than constants: every
        /// instance shares them, and GetFrom reads their current values on each call, so assigning
        /// one at run time changes which column all later loads look up.
        /// </summary>
        public static string TableName = "DRARELOR_TRUCK_TARE";
        /// <summary>
        /// 主键(NUMBER,GUID)
        /// </summary>
        public static string FieldId = "Id";
        /// <summary>
        /// 所属单位(编辑标记)(NVARCHAR2,450)
        /// </summary>
        public static string FieldOwnerSite = "OWNER_SITE";
        /// <summary>
        /// 修改日期(清洗时间标记)(DATE,7)
        /// </summary>
        public static string FieldModifiedOn = "MODIFIED_ON";
        /// <summary>
        /// 创建时间(DATE,7)
        /// </summary>
        public static string FieldCreateOn = "CREATE_ON";
        /// <summary>
        /// 创建人(NVARCHAR2,450)
        /// </summary>
        public static string FieldCreateBy = "CREATE_BY";
        /// <summary>
        /// 车辆二维码(NVARCHAR2,500)
        /// </summary>
        public static string FieldTruckBarcode = "TRUCK_BARCODE";
        /// <summary>
        /// 车辆主键(NUMBER)
        /// </summary>
        public static string FieldTruckId = "TRUCK_ID";
        /// <summary>
        /// 中心结算备货(NUMBER)
        /// </summary>
        public static string FieldCenterMarking = "CENTER_MARKING";
        /// <summary>
        /// 车辆编号(NVARCHAR2,50)
        /// </summary>
        public static string FieldTruckNumber = "TRUCK_NUMBER";
        /// <summary>
        /// 皮重(吨)(FLOAT)
        /// </summary>
        public static string FieldTareWeight = "TARE_WEIGHT";
        /// <summary>
        /// 记录日期(外场站点时间)(DATE,7)
        /// </summary>
        public static string FieldRecordDate = "RECORD_DATE";
        /// <summary>
        /// 修改人(NVARCHAR2,450)
        /// </summary>
        public static string FieldModifiedBy = "MODIFIED_BY";
        /// <summary>
        /// DELETION_STATE_CODE(NUMBER,22)
        /// </summary>
        public static string FieldDeletionStateCode = "DELETION_STATE_CODE";
        /// <summary>
        /// OWNER_SITE_ID(NUMBER)
        /// </summary>
        public static string FieldOwnerSiteId = "OWNER_SITE_ID";
        /// <summary>
        /// OWNER_CENTER_ID(NUMBER)
        /// </summary>
        public static string FieldOwnerCenterId = "OWNER_CENTER_ID";
        /// <summary>
        /// 数据的责任中心(NVARCHAR2,150)
        /// </summary>
        public static string FieldOwnerCenter = "OWNER_CENTER";
        /// <summary>
        /// 创建人主键(NUMBER)
        /// </summary>
        public static string FieldCreateUserId = "CREATE_USER_ID";
        /// <summary>
        /// 修改人主键(NUMBER)
        /// </summary>
        public static string FieldModifiedUserId = "MODIFIED_USER_ID";
        /// <summary>
        /// 车辆车牌(NVARCHAR2,500)
        /// </summary>
        public static string FieldTruckName = "TRUCK_NAME";
        /// <summary>
        /// 车辆称重类型(NUMBER,0)
        /// </summary>
        public static string FieldWeightType = "WEIGHT_TYPE";
        /// <summary>
        /// 数据状态(NVARCHAR2,800)
        /// </summary>
        public static string FieldDataState = "DATA_STATE";
        /// <summary>
        /// 数据状态编码(NVARCHAR2)
        /// </summary>
        public static string FieldDataStateCode = "DATA_STATE_CODE";
        /// <summary>
        /// 记录站点(NVARCHAR2,500)
        /// </summary>
        public static string FieldRecordSite = "RECORD_SITE";
        /// <summary>
        /// 记录站点id(NUMBER)
        /// </summary>
        public static string FieldRecordSiteId = "RECORD_SITE_ID";
        /// <summary>
        /// 皮重类型（判断用）(NUMBER,0)
        /// </summary>
        public static string FieldTareType = "TARE_TYPE";

        /// <summary>
        /// 皮重重做标记(NUMBER)
        /// </summary>
        public static string Fieldrecompute = "RECOMPUTE";
        /// <summary>
        /// 皮重类型名称（显示）(NVARCHAR2,500)
        /// </summary>
        public static string FieldTareTypeName = "TARE_TYPE_NAME";
        /// <summary>
        /// 车辆车型(NUMBER,0)
        /// </summary>
        public static string FieldTruckCarType = "TRUCK_CAR_TYPE";
        /// <summary>
        /// 是否主挂梁(NUMBER,0)
        /// </summary>
        public static string FieldIsTrailer = "IS_TRAILER";

        //主键(NUMBER,GUID)
        private string id = string.Empty;
        //所属单位(编辑标记)(NVARCHAR2,450)
        private string ownerSite = string.Empty;
        //创建人(NVARCHAR2,450)
        private string createBy = string.Empty;
        //车辆编号(NVARCHAR2,50)
        private string truckNumber = string.Empty;
        //修改人(NVARCHAR2,450)
        private string modifiedBy = string.Empty;
        //数据的责任中心(NVARCHAR2,150)
        private string ownerCenter = string.Empty;
        //车辆车牌(NVARCHAR2,500)
        private string truckName = string.Empty;
        //数据状态(NVARCHAR2,800)
        private string dataState = string.Empty;
        //数据状态编码(NVARCHAR2)
        private string dataStateCode = string.Empty;
        //记录站点(NVARCHAR2,500)
        private string recordSite = string.Empty;


        /// <summary>
        /// 称重单据ID
        /// </summary>
        public string WeightId { get; set; }

        /// <summary>
        /// 主键(GUID)
        /// </summary>
        public string Id
        {
            // Id is held as text and GetFrom fills it through ConvertToString, so keys are
            // compared as strings, not as numbers.
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 所属单位(编辑标记)
        /// </summary>
        public string OwnerSite
        {
            // OwnerSite is the owner's name as text and OwnerSiteId its numeric counterpart; they
            // come from separate columns, so setting one leaves the other as it was.
            get { return ownerSite; }
            set { ownerSite = value; }
        }
        /// <summary>
        /// 修改日期(清洗时间标记)
        /// </summary>
        private DateTime? modifiedOn;

        public DateTime? ModifiedOn
        {
            // Nullable, unlike CreateOn, so a row with no value in MODIFIED_ON can be held as
            // null; GetFrom matches this by using ConvertToNullableDateTime instead of
            // ConvertToDateTime.
            get { return modifiedOn; }
            set { modifiedOn = value; }
        }
        /// <summary>
        /// 创建时间()
        /// </summary>
        private DateTime createOn;

        public DateTime CreateOn
        {
            // Not nullable: GetFrom loads it with ConvertToDateTime, so the property always holds
            // some DateTime, and an instance that was never loaded or set reads default(DateTime).
            get { return createOn; }
            set { createOn = value; }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateBy
        {
            get { return createBy; }
            set { createBy = value; }
        }
        /// <summary>
        /// 车辆二维码
        /// </summary>
        private string truckBarcode;

        public string TruckBarcode
        {
            // truckBarcode has no string.Empty initializer, unlike id or truckNumber, so before
            // loading or setting this getter returns null; code that calls string methods on it
            // should test for null first.
            get { return truckBarcode; }
            set { truckBarcode = value; }
        }
        /// <summary>
        /// 车辆主键
        /// </summary>
        private decimal truckId;

        public decimal TruckId
        {
            // TruckId, TruckNumber, TruckName and TruckBarcode each come from their own column in
            // GetFrom; the setters do not tie them together, so changing one does not update the
            // others.
            get { return truckId; }
            set { truckId = value; }
        }
        /// <summary>
        /// 中心结算备货
        /// </summary>
        private decimal centerMarking;

        public decimal CenterMarking
        {
            // Decimal, like every NUMBER flag in this class, so tests on it compare decimal
            // values, for example CenterMarking == 1m.
            get { return centerMarking; }
            set { centerMarking = value; }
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
            // The column is FLOAT but the property is decimal; GetFrom converts through
            // ConvertToDecimal, so any arithmetic on this value in C# is decimal arithmetic.
            get { return tareWeight; }
            set { tareWeight = value; }
        }
        /// <summary>
        /// 记录日期(外场站点时间)
        /// </summary>
        private DateTime recordDate;

        public DateTime RecordDate
        {
            // Not nullable and loaded the same way as CreateOn. Its note marks it as the recording
            // site's time, kept in its own column, so it can differ from CreateOn.
            get { return recordDate; }
            set { recordDate = value; }
        }
        /// <summary>
        /// 修改人
        /// </summary>
        public string ModifiedBy
        {
            get { return modifiedBy; }
            set { modifiedBy = value; }
        }
        /// <summary>
        /// DELETION_STATE_CODE
        /// </summary>
        private decimal deletionStateCode;

        public decimal DeletionStateCode
        {
            // Copied from DELETION_STATE_CODE and otherwise untouched; nothing in this class
            // filters on or acts on the value.
            get { return deletionStateCode; }
            set { deletionStateCode = value; }
        }
        /// <summary>
        /// OWNER_SITE_ID
        /// </summary>
        private decimal ownerSiteId;

        public decimal OwnerSiteId
        {
            // OwnerSiteId, OwnerCenterId and RecordSiteId are decimal ids, each loaded beside but
            // separately from a name string (OwnerSite, OwnerCenter, RecordSite).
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
        /// 数据的责任中心
        /// </summary>
        public string OwnerCenter
        {
            get { return ownerCenter; }
            set { ownerCenter = value; }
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
            // Nullable because GetFrom reads MODIFIED_USER_ID with ConvertToNullableDecimal, so a
            // row with no value there can keep null, whereas CreateUserId, filled by
            // ConvertToDecimal, always holds a decimal.
            get { return modifiedUserId; }
            set { modifiedUserId = value; }
        }
        /// <summary>
        /// 车辆车牌
        /// </summary>
        public string TruckName
        {
            get { return truckName; }
            set { truckName = value; }
        }
        /// <summary>
        /// 车辆称重类型(1:空车称重;0:非空车称重)
        /// </summary>
        private decimal weightType;

        public decimal WeightType
        {
            // The setter accepts any decimal; only 1 and 0 carry a meaning in the note above, and
            // other stored values pass through unchanged.
            get { return weightType; }
            set { weightType = value; }
        }
        /// <summary>
        /// 数据状态
        /// </summary>
        public string DataState
        {
            get { return dataState; }
            set { dataState = value; }
        }
        /// <summary>
        /// 数据状态编码
        /// </summary>
        public string DataStateCode
        {
            // Held as text here, while DrarelorWeightPictureEntity keeps its DATA_STATE_CODE as
            // decimal, so values from the two need a conversion before they can be compared.
            get { return dataStateCode; }
            set { dataStateCode = value; }
        }
        /// <summary>
        /// 记录站点
        /// </summary>
        public string RecordSite
        {
            get { return recordSite; }
            set { recordSite = value; }
        }
        /// <summary>
        /// 记录站点id
        /// </summary>
        private decimal recordSiteId;

        public decimal RecordSiteId
        {
            get { return recordSiteId; }
            set { recordSiteId = value; }
        }
        /// <summary>
        /// 皮重类型（判断用）
        /// </summary>
        private decimal tareType;

        public decimal TareType
        {
            // TareType is the numeric code meant for decisions and TareTypeName the display text;
            // they are separate fields, and setting one never updates the other.
            get { return tareType; }
            set { tareType = value; }
        }
        /// <summary>
        /// 皮重类型名称（显示）
        /// </summary>
        private string tareTypeName;

        public string TareTypeName
        {
            // tareTypeName has no initializer, so this returns null until a caller sets it.
            get { return tareTypeName; }
            set { tareTypeName = value; }
        }

        /// <summary>
        /// 皮重重做标记
        /// </summary>
        private decimal recompute;

        public decimal Recompute
        {
            get { return recompute; }
            set { recompute = value; }
        }

        /// <summary>
        /// 车辆车型
        /// </summary>
        private decimal truckCarType;
        public decimal TruckCarType {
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
        /// Fills this instance in place from one data row and returns it; the result is the same
        /// object typed as BaseEntity, so callers cast it back to DrarelorTruckTareEntity to reach
        /// these properties.
        /// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
            // Runs before any column is copied, so if it sets a property that is also assigned
            // below, the column value assigned afterwards is the one that remains.
            GetFromExpand(dr);
            // From here each line reads one column by the current value of its Field* name and
            // passes it through a ConvertTo* helper chosen by the property's type; no line checks
            // for a missing column, so the row must carry all of them.
            this.Id = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldId]);
            this.OwnerSite = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldOwnerSite]);
            // ModifiedOn and ModifiedUserId are the only two columns read through nullable
            // converters; every other date and number goes through a non-nullable one.
            this.ModifiedOn = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDateTime(dr[DrarelorTruckTareEntity.FieldModifiedOn]);
            this.CreateOn = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[DrarelorTruckTareEntity.FieldCreateOn]);
            this.CreateBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldCreateBy]);
            this.TruckBarcode = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldTruckBarcode]);
            this.TruckId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldTruckId]);
            this.CenterMarking = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldCenterMarking]);
            this.TruckNumber = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldTruckNumber]);
            this.TareWeight = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldTareWeight]);
            this.RecordDate = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[DrarelorTruckTareEntity.FieldRecordDate]);
            this.ModifiedBy = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldModifiedBy]);
            this.DeletionStateCode = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldDeletionStateCode]);
            this.OwnerSiteId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldOwnerSiteId]);
            this.OwnerCenterId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldOwnerCenterId]);
            this.OwnerCenter = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldOwnerCenter]);
            this.CreateUserId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldCreateUserId]);
            this.ModifiedUserId = DotNet.Utilities.BaseBusinessLogic.ConvertToNullableDecimal(dr[DrarelorTruckTareEntity.FieldModifiedUserId]);
            this.TruckName = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldTruckName]);
            this.WeightType = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldWeightType]);
            this.DataState = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldDataState]);
            this.DataStateCode = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldDataStateCode]);
            this.RecordSite = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorTruckTareEntity.FieldRecordSite]);
            this.RecordSiteId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldRecordSiteId]);
            // Last column read under this class's own names; the two after it use names from
            // DrarelorTruckEntity. Apart from GetFromExpand coming first, the order of these
            // assignments has no effect, since each one sets a different property.
            this.TareType = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckTareEntity.FieldTareType]);

            // These two columns are looked up by the names defined on DrarelorTruckEntity, not on
            // this class. The row must carry columns under those names.
            this.TruckCarType = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckEntity.FieldTruckCarType]);
            this.IsTrailer = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorTruckEntity.FieldIsTrailer]);
            return this;
        }
    }
}
