/*
 * Holds one row of the DRARELOR_ORDER_THIRD_BILL table as typed properties, each backed by a
 * private field with a default value. The static Field* strings are the column names, and GetFrom
 * uses them as lookup keys. GetFrom first calls GetFromExpand on the row. It then copies each
 * column that is present into its property, converting it to the property's type. The same
 * instance is filled in place and returned. Reassigning one of the static column names changes the
 * lookup for every instance.
 */
using System;
using DotNet.Model;
using DotNet.Utilities;


namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 网点订阅第三方录单记录表实体
    /// </summary>
    public class DrarelorOrderThirdBillEntity : BaseEntity
    {
        /// <summary>
        /// 切图类型1：左边（发件人）2：右边（收件人）3：下边（金额）
        /// </summary>
        private decimal _PicType = 0;
        /// <summary> 
        /// 切图类型1：左边（发件人）2：右边（收件人）3：下边（金额）
        /// </summary>
		[ FieldDescription("切图类型1：左边（发件人）2：右边（收件人）3：下边（金额）", true)]
        public decimal PicType
        {
            // The backing field starts at 0, which is none of the documented cut types 1–3, so a
            // fresh entity reports 0 until it is set or a row carrying PIC_TYPE is read.
            get {  return this._PicType; }
            set {  this._PicType = value; }
        }

        /// <summary>
        /// 中通运单号
        /// </summary>
        private string _BillCode = string.Empty;
        /// <summary> 
        /// 中通运单号
        /// </summary>
		[ FieldDescription("中通运单号", true)]
        public string BillCode
        {
            // Defaults to string.Empty rather than null, so callers reading an unfilled entity get
            // an empty waybill number.
            get {  return this._BillCode; }
            set {  this._BillCode = value; }
        }

        /// <summary>
        /// 入库时间，插入数据库的时间
        /// </summary>
        private DateTime _CreateOn;
        /// <summary> 
        /// 入库时间，插入数据库的时间
        /// </summary>
		[ FieldDescription("入库时间，插入数据库的时间", true)]
        public DateTime CreateOn
        {
            // Not nullable, so an entity that was never filled holds DateTime.MinValue here
            // instead of null. UploadOn and ModifyOn, by contrast, start as null.
            get {  return this._CreateOn; }
            set {  this._CreateOn = value; }
        }

        /// <summary>
        /// 创建人姓名
        /// </summary>
        private string _CreateBy = string.Empty;
        /// <summary> 
        /// 创建人姓名
        /// </summary>
		[ FieldDescription("创建人姓名", true)]
        public string CreateBy
        {
            get {  return this._CreateBy; }
            set {  this._CreateBy = value; }
        }

        /// <summary>
        /// 发件网点ID
        /// </summary>
        private decimal? _SendSiteId;
        /// <summary> 
        /// 发件网点ID
        /// </summary>
		[ FieldDescription("发件网点ID", true)]
        public decimal? SendSiteId
        {
            // Stays null until set or until GetFrom reads SEND_SITE_ID through the nullable
            // converter.
            get {  return this._SendSiteId; }
            set {  this._SendSiteId = value; }
        }

        /// <summary>
        /// 0：未提取录单1：已经提取交给第三方录单2：第三方已录单  21:收件人已录 22:金额已录 23: 发件人已录   3:无需录单：第三方迟于网点录单
        /// </summary>
        private decimal _BlStatus = 0;
        /// <summary> 
        /// 0：未提取录单1：已经提取交给第三方录单2：第三方已录单  21:收件人已录 22:金额已录 23: 发件人已录   3:无需录单：第三方迟于网点录单
        /// </summary>
		[ FieldDescription("0：未提取录单1：已经提取交给第三方录单2：第三方已录单  21:收件人已录 22:金额已录 23: 发件人已录   3:无需录单：第三方迟于网点录单", true)]
        public decimal BlStatus
        {
            // The status codes are not consecutive: 21, 22 and 23 are finer steps recorded after
            // code 2, and 3 is a separate outcome. A range comparison such as BlStatus > 2 would
            // therefore match 21–23 as well as 3.
            get {  return this._BlStatus; }
            set {  this._BlStatus = value; }
        }

        /// <summary>
        /// 发件网点所属省份
        /// </summary>
        private decimal? _SendProvinceId;
        /// <summary> 
        /// 发件网点所属省份
        /// </summary>
		[ FieldDescription("发件网点所属省份", true)]
        public decimal? SendProvinceId
        {
            get {  return this._SendProvinceId; }
            set {  this._SendProvinceId = value; }
        }

        /// <summary>
        /// 上传图片时间
        /// </summary>
        private DateTime? _UploadOn;
        /// <summary> 
        /// 上传图片时间
        /// </summary>
		[ FieldDescription("上传图片时间", true)]
        public DateTime? UploadOn
        {
            get {  return this._UploadOn; }
            set {  this._UploadOn = value; }
        }

        /// <summary>
        /// 修改时间
        /// </summary>
        private DateTime? _ModifyOn;
        /// <summary> 
        /// 修改时间
        /// </summary>
		[ FieldDescription("修改时间", true)]
        public DateTime? ModifyOn
        {
            get {  return this._ModifyOn; }
            set {  this._ModifyOn = value; }
        }

        /// <summary>
        /// 回传及时程度(1等级一、2等级二、3等级3、可以扩展)等级一要求最高，后期可以扩展为要求回传的时间间隔
        /// </summary>
        private decimal? _SpeedLevel;
        /// <summary> 
        /// 回传及时程度(1等级一、2等级二、3等级3、可以扩展)等级一要求最高，后期可以扩展为要求回传的时间间隔
        /// </summary>
		[ FieldDescription("回传及时程度(1等级一、2等级二、3等级3、可以扩展)等级一要求最高，后期可以扩展为要求回传的时间间隔", true)]
        public decimal? SpeedLevel
        {
            // Lower numbers mean stricter turnaround, so level 1 is the most demanding. Ordering
            // by this value ascending puts the strictest records first.
            get {  return this._SpeedLevel; }
            set {  this._SpeedLevel = value; }
        }

        /// <summary>
        /// 修改人ID
        /// </summary>
        private string _ModifyUserId = string.Empty;
        /// <summary> 
        /// 修改人ID
        /// </summary>
		[ FieldDescription("修改人ID", true)]
        public string ModifyUserId
        {
            get {  return this._ModifyUserId; }
            set {  this._ModifyUserId = value; }
        }

        /// <summary>
        /// 发件网点
        /// </summary>
        private string _SendSite = string.Empty;
        /// <summary> 
        /// 发件网点
        /// </summary>
		[ FieldDescription("发件网点", true)]
        public string SendSite
        {
            get {  return this._SendSite; }
            set {  this._SendSite = value; }
        }

        /// <summary>
        /// 创建人ID
        /// </summary>
        private string _CreateUserId = string.Empty;
        /// <summary> 
        /// 创建人ID
        /// </summary>
		[ FieldDescription("创建人ID", true)]
        public string CreateUserId
        {
            get {  return this._CreateUserId; }
            set {  this._CreateUserId = value; }
        }

        /// <summary>
        /// 面单类型0:到付1:代收类型2:普通
        /// </summary>
        private decimal? _BillType;
        /// <summary> 
        /// 面单类型0:到付1:代收类型2:普通
        /// </summary>
		[ FieldDescription("面单类型0:到付1:代收类型2:普通", true)]
        public decimal? BillType
        {
            // The type codes start at 0 (to-pay), so 0 is a real value here, and null is the only
            // "not set" state.
            get {  return this._BillType; }
            set {  this._BillType = value; }
        }

        /// <summary>
        /// 修改人姓名
        /// </summary>
        private string _ModifyBy = string.Empty;
        /// <summary> 
        /// 修改人姓名
        /// </summary>
		[ FieldDescription("修改人姓名", true)]
        public string ModifyBy
        {
            get {  return this._ModifyBy; }
            set {  this._ModifyBy = value; }
        }

        /// <summary>
        /// 发件网点名称
        /// </summary>
        private string _SendProvince = string.Empty;
        /// <summary> 
        /// 发件网点名称
        /// </summary>
		[ FieldDescription("发件网点名称", true)]
        public string SendProvince
        {
            // Read from the SEND_PROVINCE column, though its summary calls it the site name.
            get {  return this._SendProvince; }
            set {  this._SendProvince = value; }
        }

        /// <summary>
        /// 服务商通道
        /// </summary>
        private string _Channel = string.Empty;
        /// <summary> 
        /// 服务商通道
        /// </summary>
		[ FieldDescription("服务商通道", true)]
        public string Channel
        {
            // Filled from the CHANNEL column through FieldSendChannel, whose name does not follow
            // the property name like the other Field* members do.
            get {  return this._Channel; }
            set {  this._Channel = value; }
        }

        /// <summary>
        /// 网点订阅第三方录单记录表
        /// </summary>
        [ FieldDescription("网点订阅第三方录单记录表",true)]
        public static string TableName = "DRARELOR_ORDER_THIRD_BILL";

        /// <summary>
        /// These column names must match the DRARELOR_ORDER_THIRD_BILL schema exactly, because
        /// GetFrom looks columns up by these strings.
        /// </summary>
        public static string FieldPicType = "PIC_TYPE";

        /// <summary>
        /// Each of these strings is passed straight to ContainsColumn and the row indexer in
        /// GetFrom, so a mismatch with the real column name silently leaves the matching property
        /// unfilled.
        /// </summary>
        public static string FieldBillCode = "BILL_CODE";

        public static string FieldCreateOn = "CREATE_ON";

        public static string FieldCreateBy = "CREATE_BY";

        public static string FieldSendSiteId = "SEND_SITE_ID";

        public static string FieldBlStatus = "BL_STATUS";

        public static string FieldSendProvinceId = "SEND_PROVINCE_ID";

        public static string FieldUploadOn = "UPLOAD_ON";

        public static string FieldModifyOn = "MODIFY_ON";

        public static string FieldSpeedLevel = "SPEED_LEVEL";

        public static string FieldModifyUserId = "MODIFY_USER_ID";

        public static string FieldSendSite = "SEND_SITE";

        public static string FieldCreateUserId = "CREATE_USER_ID";

        public static string FieldBillType = "BILL_TYPE";

        public static string FieldModifyBy = "MODIFY_BY";

        public static string FieldSendProvince = "SEND_PROVINCE";

        /// <summary>
        /// Named FieldSendChannel although it feeds the Channel property. A search for
        /// "FieldChannel" will not find it.
        /// </summary>
        public static string FieldSendChannel = "CHANNEL";

        /// <summary>
        /// 数据转换
        /// </summary>
        protected override BaseEntity GetFrom(IDataRow dr)
        {
            // Runs before any column below is read. Any value it writes to these same properties
            // is replaced whenever the row also carries the matching column.
            GetFromExpand(dr);
            // Every assignment is guarded by ContainsColumn, so a partial result set fills only
            // what it selected. For example, a row with only BILL_CODE and BL_STATUS sets those
            // two, and PicType stays 0 and UploadOn stays null, or both keep whatever an earlier
            // fill left on a reused instance.
            if (dr.ContainsColumn(FieldPicType)) PicType = BaseBusinessLogic.ConvertToDecimal(dr[FieldPicType]);
            if (dr.ContainsColumn(FieldBillCode)) BillCode = BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            // CreateOn uses the non-nullable DateTime converter, matching its non-nullable
            // property. UploadOn and ModifyOn below use the nullable one.
            if (dr.ContainsColumn(FieldCreateOn)) CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            if (dr.ContainsColumn(FieldCreateBy)) CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            // The converter chosen follows each property's type: nullable converters for decimal?
            // and DateTime? properties, plain ones otherwise. Changing a property's nullability
            // means switching its converter here too.
            if (dr.ContainsColumn(FieldSendSiteId)) SendSiteId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSendSiteId]);
            // BlStatus is read with the non-nullable decimal converter, like PicType, matching
            // their non-nullable properties.
            if (dr.ContainsColumn(FieldBlStatus)) BlStatus = BaseBusinessLogic.ConvertToDecimal(dr[FieldBlStatus]);
            if (dr.ContainsColumn(FieldSendProvinceId)) SendProvinceId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSendProvinceId]);
            if (dr.ContainsColumn(FieldUploadOn)) UploadOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldUploadOn]);
            if (dr.ContainsColumn(FieldModifyOn)) ModifyOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifyOn]);
            if (dr.ContainsColumn(FieldSpeedLevel)) SpeedLevel = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSpeedLevel]);
            if (dr.ContainsColumn(FieldModifyUserId)) ModifyUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifyUserId]);
            if (dr.ContainsColumn(FieldSendSite)) SendSite = BaseBusinessLogic.ConvertToString(dr[FieldSendSite]);
            if (dr.ContainsColumn(FieldCreateUserId)) CreateUserId = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
            if (dr.ContainsColumn(FieldBillType)) BillType = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBillType]);
            if (dr.ContainsColumn(FieldModifyBy)) ModifyBy = BaseBusinessLogic.ConvertToString(dr[FieldModifyBy]);
            if (dr.ContainsColumn(FieldSendProvince)) SendProvince = BaseBusinessLogic.ConvertToString(dr[FieldSendProvince]);
            // The last mapping assigns the Channel property from the CHANNEL column, keyed by
            // FieldSendChannel.
            if (dr.ContainsColumn(FieldSendChannel)) Channel = BaseBusinessLogic.ConvertToString(dr[FieldSendChannel]);
            // Returns the same instance it filled rather than a new entity, so the caller's object
            // and the returned one are the same reference.
            return this;
        }
    }
}
