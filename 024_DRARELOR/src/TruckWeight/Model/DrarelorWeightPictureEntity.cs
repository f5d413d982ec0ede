/*
 * Holds one picture record: its id, the weighing it belongs to through WeightId, the truck number,
 * the recording person and site with their codes, the upload date, the server path and a data
 * state. Each property is a plain get and set over a private field, except the auto-property
 * PictureType. GetFrom calls the inherited GetFromExpand, then copies each mapped column into its
 * property and returns the same instance.
 */
using System;
using DotNet.Utilities;


namespace DRARELOR.TruckWeight.Model
{
    /// <summary>
    /// Allows .NET serialization of the instance fields; it works only if BaseEntity is
    /// serializable as well, and any field added later must be of a serializable type.
    /// </summary>
    [System.Serializable]
    public class DrarelorWeightPictureEntity : DotNet.Model.BaseEntity
    {
        /// <summary>
        /// Leaves recordSiteCode, picturePath and dataState as null, unlike the other strings that
        /// start as string.Empty; RecordSiteId, DataStateCode and PictureType start at 0 and
        /// ScanDate at default(DateTime).
        /// </summary>
        public DrarelorWeightPictureEntity()
        {
        }

        /// <summary>
        /// Maps to DRARELOR_BILL_PICTURE, which holds one picture per row. Rows are linked to a
        /// weighing through WEIGHT_ID.
        /// </summary>
        public static string TableName = "DRARELOR_BILL_PICTURE";
        /// <summary>
        /// 主键(NVARCHAR2,36)
        /// </summary>
        public static string FieldId = "ID";
        /// <summary>
        /// 车牌(NVARCHAR2,50)
        /// </summary>
        public static string FieldTruckNumber = "TRUCK_NUMBER";
        /// <summary>
        /// 称重主键(NVARCHAR2,36)
        /// </summary>
        public static string FieldWeightId = "WEIGHT_ID";
        /// <summary>
        /// 操作人(NVARCHAR2,50)
        /// </summary>
        public static string FieldRecordMan = "RECORD_MAN";
        /// <summary>
        /// 站点名称(NVARCHAR2,50)
        /// </summary>
        public static string FieldRecordSite = "RECORD_SITE";
        /// <summary>
        /// 站点(NUMBER,4)
        /// </summary>
        public static string FieldRecordSiteId = "RECORD_SITE_ID";

        /// <summary>
        /// 站点编码(NVARCHAR2,50)
        /// </summary>
        public static string FieldRecordSiteCode = "RECORD_SITE_CODE";
        /// <summary>
        /// 操作人编码(NVARCHAR2,50)
        /// </summary>
        public static string FieldRecordManCode = "RECORD_MAN_CODE";
        /// <summary>
        /// 上传日期(DATE)
        /// </summary>
        public static string FieldScanDate = "SCAN_DATE";
        /// <summary>
        /// 图片服务器绝对路径(NVARCHAR2,500)
        /// </summary>
        public static string FieldPicturePath = "PICTURE_PATH";
        /// <summary>
        /// DATA_STATE(NVARCHAR2,450)
        /// </summary>
        public static string FieldDataState = "DATA_STATE";
        /// <summary>
        /// DATA_STATE_CODE(NUMBER,22)
        /// </summary>
        public static string FieldDataStateCode = "DATA_STATE_CODE";

        //主键(NVARCHAR2,36)
        private string id = string.Empty;
        //车牌(NVARCHAR2,50)
        private string truckNumber = string.Empty;
        //称重主键(NVARCHAR2,36)
        private string weightId = string.Empty;
        //操作人(NVARCHAR2,50)
        private string recordMan = string.Empty;
        //站点名称(NVARCHAR2,50)
        private string recordSite = string.Empty;
        //操作人编码(NVARCHAR2,50)
        private string recordManCode = string.Empty;

        /// <summary>
        /// 主键(NVARCHAR2,36)
        /// </summary>
        public string Id
        {
            // FieldId for this table is "ID" in capitals, while the tare and weight entities use
            // "Id".
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 车牌(NVARCHAR2,50)
        /// </summary>
        public string TruckNumber
        {
            get { return truckNumber; }
            set { truckNumber = value; }
        }
        /// <summary>
        /// 称重主键(NVARCHAR2,36)
        /// </summary>
        public string WeightId
        {
            // Text, of the same type as DrarelorTruckWeightEntity.Id, so a picture can be matched
            // to its weighing by plain string comparison.
            get { return weightId; }
            set { weightId = value; }
        }
        /// <summary>
        /// 操作人(NVARCHAR2,50)
        /// </summary>
        public string RecordMan
        {
            get { return recordMan; }
            set { recordMan = value; }
        }
        /// <summary>
        /// 站点名称(NVARCHAR2,50)
        /// </summary>
        public string RecordSite
        {
            get { return recordSite; }
            set { recordSite = value; }
        }
        /// <summary>
        /// 站点(NUMBER,4)
        /// </summary>
        private decimal recordSiteId;

        public decimal RecordSiteId
        {
            get { return recordSiteId; }
            set { recordSiteId = value; }
        }
        /// <summary>
        /// 站点编码(NVARCHAR2,50)
        /// </summary>
        private string recordSiteCode;

        public string RecordSiteCode
        {
            get { return recordSiteCode; }
            set { recordSiteCode = value; }
        }
        /// <summary>
        /// 操作人编码(NVARCHAR2,50)
        /// </summary>
        public string RecordManCode
        {
            get { return recordManCode; }
            set { recordManCode = value; }
        }
        /// <summary>
        /// 上传日期(DATE)
        /// </summary>
        private DateTime scanDate;

        public DateTime ScanDate
        {
            // Not nullable: GetFrom reads SCAN_DATE with ConvertToDateTime, so the property always
            // holds a DateTime.
            get { return scanDate; }
            set { scanDate = value; }
        }
        /// <summary>
        /// 图片服务器绝对路径(NVARCHAR2,500)
        /// </summary>
        private string picturePath;

        public string PicturePath
        {
            get { return picturePath; }
            set { picturePath = value; }
        }
        /// <summary>
        /// DATA_STATE(NVARCHAR2,450)
        /// </summary>
        private string dataState;

        public string DataState
        {
            get { return dataState; }
            set { dataState = value; }
        }
        /// <summary>
        /// DATA_STATE_CODE(NUMBER,22)
        /// </summary>
        private decimal dataStateCode;

        public decimal DataStateCode
        {
            // Decimal here, while the tare and weight entities hold DATA_STATE_CODE as text.
            get { return dataStateCode; }
            set { dataStateCode = value; }
        }
       /// <summary>
       /// Not backed by a Field* name; GetFrom does not set it, so it holds only what a caller
       /// assigns.
       /// </summary>
       public short PictureType { get; set; }//图片类型
       
        /// <summary>
        /// Fills this instance from one row and returns it; every column here is read through this
        /// class's own Field* names.
        /// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
            // Runs first, so the columns copied after it replace any value it sets on the same
            // properties.
            GetFromExpand(dr);
            this.Id = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldId]);
            this.TruckNumber = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldTruckNumber]);
            this.WeightId = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldWeightId]);
            this.RecordMan = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldRecordMan]);
            this.RecordSite = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldRecordSite]);
            this.RecordSiteId = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorWeightPictureEntity.FieldRecordSiteId]);
            this.RecordSiteCode = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldRecordSiteCode]);
            this.RecordManCode = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldRecordManCode]);
            this.ScanDate = DotNet.Utilities.BaseBusinessLogic.ConvertToDateTime(dr[DrarelorWeightPictureEntity.FieldScanDate]);
            this.PicturePath = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldPicturePath]);
            this.DataState = DotNet.Utilities.BaseBusinessLogic.ConvertToString(dr[DrarelorWeightPictureEntity.FieldDataState]);
            this.DataStateCode = DotNet.Utilities.BaseBusinessLogic.ConvertToDecimal(dr[DrarelorWeightPictureEntity.FieldDataStateCode]);
            return this;
        }
    }
}
