/*
 * Maps one row of the DRARELOR_ORDER_THIRD_BILL table onto an entity derived from BaseEntity. The
 * static constructor fills the public Field* strings once per type, and GetFrom uses those same
 * strings as the column keys it looks up in a row. The instance constructor gives every string
 * property an empty value before InitializeEntity runs. GetFrom then overwrites only the
 * properties whose column the row carries, so a partial row leaves the rest at their constructor
 * or default values. GetFrom returns the instance it filled.
 */
using System;
using DotNet.Utilities;
using DotNet.Model;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 网点订阅第三方录单记录表
    /// </summary>
    public partial class DrarelorOrderThirdBillEntity:DotNet.Model.BaseEntity
    {
        /// <summary>
        /// Backing fields. The three non-nullable ones (picType, createOn, blStatus) start at 0 or
        /// DateTime.MinValue, while the decimal? and DateTime? fields start as null until something
        /// assigns them.
        /// </summary>
        private decimal picType;
        private string billCode;
        private System.DateTime createOn;
        private string createBy;
        private decimal? sendSiteId;
        private decimal blStatus;
        private decimal? sendProvinceId;
        private System.DateTime? uploadOn;
        private System.DateTime? modifyOn;
        private decimal? speedLevel;
        private string modifyUserId;
        private string sendSite;
        private string createUserId;
        private decimal? billType;
        private string modifyBy;
        private string sendProvince;
        private string channel;

        /// <summary>
        /// 网点订阅第三方录单记录表 构造函数
        /// </summary>
        public DrarelorOrderThirdBillEntity()
        {
            // Strings start empty instead of null. GetFrom itself never touches a property whose
            // column is absent, so a row without, say, SEND_SITE still leaves SendSite equal to ""
            // rather than null.
            ModifyUserId = string.Empty;
            ModifyBy = string.Empty;
            SendProvince = string.Empty;
            Channel = string.Empty;
            CreateUserId = string.Empty;
            SendSite = string.Empty;
            BillCode = string.Empty;
            CreateBy = string.Empty;
            // Called last, so it sees the entity with these eight string properties already set to
            // empty.
            InitializeEntity(this);
        }


        /// <summary>Hook run after the defaults are set: nothing to do for this entity.</summary>
        private static void InitializeEntity(DrarelorOrderThirdBillEntity entity)
        {
        }
        /// <summary>
        /// 网点订阅第三方录单记录表
        /// </summary>
        [FieldDescription("网点订阅第三方录单记录表", true)]
        public static string TableName = "DRARELOR_ORDER_THIRD_BILL";
        /// <summary>
        /// 构造函数
        /// </summary>
        static DrarelorOrderThirdBillEntity()
        {
            // Column keys are assigned here, once per type before first use. The TableName
            // initializer above runs before this body, as C# runs static field initializers ahead
            // of the static constructor.
            FieldPicType = "PIC_TYPE";
            FieldBillCode = "BILL_CODE";
            FieldCreateOn = "CREATE_ON";
            FieldCreateBy = "CREATE_BY";
            FieldSendSiteId = "SEND_SITE_ID";
            FieldBlStatus = "BL_STATUS";
            FieldSendProvinceId = "SEND_PROVINCE_ID";
            FieldUploadOn = "UPLOAD_ON";
            FieldModifyOn = "MODIFY_ON";
            FieldSpeedLevel = "SPEED_LEVEL";
            FieldModifyUserId = "MODIFY_USER_ID";
            FieldSendSite = "SEND_SITE";
            FieldCreateUserId = "CREATE_USER_ID";
            FieldBillType = "BILL_TYPE";
            FieldModifyBy = "MODIFY_BY";
            FieldSendProvince = "SEND_PROVINCE";
            // The key for the Channel property is stored under FieldSendChannel, not under a name
            // matching the property. Any lookup of the CHANNEL column must go through this member.
            FieldSendChannel = "CHANNEL";
        }
        /// <summary>
        /// Like every Field* member, this is a public, writable static string. Reassigning it
        /// changes the column GetFrom reads for every instance, not just one.
        /// </summary>
        public static string FieldPicType;

        /// <summary>
        /// 切图类型
        /// 1：左边（发件人）
        /// 2：右边（收件人）
        /// 3：下边（金额）
        /// </summary>
        [FieldDescription("切图类型1：左边（发件人）2：右边（收件人）3：下边（金额）", true)]
        public decimal PicType
        {
            get
            {
                return picType;
            }

            set
            {
                picType = value;
            }
        }
        public static string FieldBillCode;

        /// <summary>
        /// 运单号
        /// </summary>
        [FieldDescription("远航运单号", true)]
        public string BillCode
        {
            get
            {
                return billCode;
            }

            set
            {
                billCode = value;
            }
        }
        /// <summary>
        /// Non-nullable, so an entity filled from a row without CREATE_ON reports
        /// DateTime.MinValue. That value cannot be told apart from a real MinValue stored in the
        /// row.
        /// </summary>
        public static string FieldCreateOn;

        /// <summary>
        /// 入库时间，插入数据库的时间
        /// </summary>
        [FieldDescription("入库时间，插入数据库的时间", true)]
        public System.DateTime CreateOn
        {
            get
            {
                return createOn;
            }

            set
            {
                createOn = value;
            }
        }
        public static string FieldCreateBy;

        /// <summary>
        /// 创建人姓名
        /// </summary>
        [FieldDescription("创建人姓名", true)]
        public string CreateBy
        {
            get
            {
                return createBy;
            }

            set
            {
                createBy = value;
            }
        }
        /// <summary>
        /// Nullable, so an entity can carry no sending-outlet id at all, which is distinct from an
        /// id of 0.
        /// </summary>
        public static string FieldSendSiteId;

        /// <summary>
        /// 发件网点ID
        /// </summary>
        [FieldDescription("发件网点ID", true)]
        public decimal? SendSiteId
        {
            get
            {
                return sendSiteId;
            }

            set
            {
                sendSiteId = value;
            }
        }
        /// <summary>
        /// Held as a plain decimal rather than an enum, so any number is accepted. Nothing in this
        /// class limits it to the codes listed in the summary, and without a BL_STATUS column it
        /// stays 0.
        /// </summary>
        public static string FieldBlStatus;

        /// <summary>
        /// 0：未提取录单1：已经提取交给第三方录单2：第三方已录单  21:收件人已录 22:金额已录 23: 发件人已录   3:无需录单：第三方迟于网点录单
        /// </summary>
        [FieldDescription("0：未提取录单1：已经提取交给第三方录单2：第三方已录单  21:收件人已录 22:金额已录 23: 发件人已录   3:无需录单：第三方迟于网点录单", true)]
        public decimal BlStatus
        {
            get
            {
                return blStatus;
            }

            set
            {
                blStatus = value;
            }
        }
        public static string FieldSendProvinceId;

        /// <summary>
        /// 发件网点所属省份
        /// </summary>
        [FieldDescription("发件网点所属省份", true)]
        public decimal? SendProvinceId
        {
            get
            {
                return sendProvinceId;
            }

            set
            {
                sendProvinceId = value;
            }
        }
        /// <summary>
        /// Null until assigned. GetFrom only replaces it when the row has an UPLOAD_ON column.
        /// </summary>
        public static string FieldUploadOn;

        /// <summary>
        /// 上传图片时间
        /// </summary>
        [FieldDescription("上传图片时间", true)]
        public System.DateTime? UploadOn
        {
            get
            {
                return uploadOn;
            }

            set
            {
                uploadOn = value;
            }
        }
        public static string FieldModifyOn;

        /// <summary>
        /// 修改时间
        /// </summary>
        [FieldDescription("修改时间", true)]
        public System.DateTime? ModifyOn
        {
            get
            {
                return modifyOn;
            }

            set
            {
                modifyOn = value;
            }
        }
        /// <summary>
        /// Nullable, so "no level" can be kept apart from any numeric level, including 0.
        /// </summary>
        public static string FieldSpeedLevel;

        /// <summary>
        /// 回传及时程度(1等级一、2等级二、3等级3、可以扩展)
        /// 等级一要求最高，后期可以扩展为要求回传的时间间隔
        /// </summary>
        [FieldDescription("回传及时程度(1等级一、2等级二、3等级3、可以扩展)等级一要求最高，后期可以扩展为要求回传的时间间隔", true)]
        public decimal? SpeedLevel
        {
            get
            {
                return speedLevel;
            }

            set
            {
                speedLevel = value;
            }
        }
        public static string FieldModifyUserId;

        /// <summary>
        /// 修改人ID
        /// </summary>
        [FieldDescription("修改人ID", true)]
        public string ModifyUserId
        {
            get
            {
                return modifyUserId;
            }

            set
            {
                modifyUserId = value;
            }
        }
        public static string FieldSendSite;

        /// <summary>
        /// 发件网点
        /// </summary>
        [FieldDescription("发件网点", true)]
        public string SendSite
        {
            get
            {
                return sendSite;
            }

            set
            {
                sendSite = value;
            }
        }
        public static string FieldCreateUserId;

        /// <summary>
        /// 创建人ID
        /// </summary>
        [FieldDescription("创建人ID", true)]
        public string CreateUserId
        {
            get
            {
                return createUserId;
            }

            set
            {
                createUserId = value;
            }
        }
        /// <summary>
        /// Nullable like SpeedLevel, so an unset bill type is null rather than the 0 code listed
        /// above.
        /// </summary>
        public static string FieldBillType;

        /// <summary>
        /// 面单类型
        /// 0:到付
        /// 1:代收类型
        /// 2:普通
        /// </summary>
        [FieldDescription("面单类型0:到付1:代收类型2:普通", true)]
        public decimal? BillType
        {
            get
            {
                return billType;
            }

            set
            {
                billType = value;
            }
        }
        public static string FieldModifyBy;

        /// <summary>
        /// 修改人姓名
        /// </summary>
        [FieldDescription("修改人姓名", true)]
        public string ModifyBy
        {
            get
            {
                return modifyBy;
            }

            set
            {
                modifyBy = value;
            }
        }
        public static string FieldSendProvince;

        /// <summary>
        /// 发件网点名称
        /// </summary>
        [FieldDescription("发件网点名称", true)]
        public string SendProvince
        {
            get
            {
                return sendProvince;
            }

            set
            {
                sendProvince = value;
            }
        }
        /// <summary>
        /// Backs the Channel property below. The member and the property have different names, but
        /// the column value is "CHANNEL".
        /// </summary>
        public static string FieldSendChannel;

        /// <summary>
        /// 服务商通道
        /// </summary>
        [FieldDescription("服务商通道", true)]
        public string Channel
        {
            get
            {
                return channel;
            }

            set
            {
                channel = value;
            }
        }
        #region 获取/设置 字段值
        /// <summary>
        /// 获取/设置 字段值。
        /// </summary>
        protected override DotNet.Model.BaseEntity GetFrom(DotNet.Model.IDataRow dr)
        {
            // Runs before any column is read. Any value it puts into one of the properties below
            // is replaced whenever the matching column is present in the row.
            GetFromExpand(dr);
            // Each block is guarded by ContainsColumn. For example, a query selecting only
            // BILL_CODE and BL_STATUS fills just BillCode and BlStatus and leaves the other
            // fifteen properties as they were.
            if (dr.ContainsColumn(FieldPicType))
            {
                // PicType, CreateOn and BlStatus use the non-nullable helpers because their
                // properties cannot hold null.
                PicType = BaseBusinessLogic.ConvertToDecimal(dr[FieldPicType]);
            }
            if (dr.ContainsColumn(FieldBillCode))
            {
                BillCode = BaseBusinessLogic.ConvertToString(dr[FieldBillCode]);
            }
            // The blocks write different properties, so their order does not change the result. A
            // new column only needs its own guarded block anywhere in this sequence.
            if (dr.ContainsColumn(FieldCreateOn))
            {
                CreateOn = BaseBusinessLogic.ConvertToDateTime(dr[FieldCreateOn]);
            }
            if (dr.ContainsColumn(FieldCreateBy))
            {
                CreateBy = BaseBusinessLogic.ConvertToString(dr[FieldCreateBy]);
            }
            if (dr.ContainsColumn(FieldSendSiteId))
            {
                // The nullable properties (SendSiteId, SendProvinceId, UploadOn, ModifyOn,
                // SpeedLevel, BillType) go through the ConvertToNullable* helpers, whose results
                // match their decimal? or DateTime? types.
                SendSiteId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSendSiteId]);
            }
            if (dr.ContainsColumn(FieldBlStatus))
            {
                BlStatus = BaseBusinessLogic.ConvertToDecimal(dr[FieldBlStatus]);
            }
            if (dr.ContainsColumn(FieldSendProvinceId))
            {
                SendProvinceId = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSendProvinceId]);
            }
            if (dr.ContainsColumn(FieldUploadOn))
            {
                UploadOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldUploadOn]);
            }
            if (dr.ContainsColumn(FieldModifyOn))
            {
                ModifyOn = BaseBusinessLogic.ConvertToNullableDateTime(dr[FieldModifyOn]);
            }
            if (dr.ContainsColumn(FieldSpeedLevel))
            {
                SpeedLevel = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldSpeedLevel]);
            }
            if (dr.ContainsColumn(FieldModifyUserId))
            {
                // String columns go through ConvertToString. When the column is missing, the
                // property keeps the empty string from the constructor.
                ModifyUserId = BaseBusinessLogic.ConvertToString(dr[FieldModifyUserId]);
            }
            if (dr.ContainsColumn(FieldSendSite))
            {
                SendSite = BaseBusinessLogic.ConvertToString(dr[FieldSendSite]);
            }
            if (dr.ContainsColumn(FieldCreateUserId))
            {
                CreateUserId = BaseBusinessLogic.ConvertToString(dr[FieldCreateUserId]);
            }
            if (dr.ContainsColumn(FieldBillType))
            {
                BillType = BaseBusinessLogic.ConvertToNullableDecimal(dr[FieldBillType]);
            }
            if (dr.ContainsColumn(FieldModifyBy))
            {
                ModifyBy = BaseBusinessLogic.ConvertToString(dr[FieldModifyBy]);
            }
            if (dr.ContainsColumn(FieldSendProvince))
            {
                SendProvince = BaseBusinessLogic.ConvertToString(dr[FieldSendProvince]);
            }
            if (dr.ContainsColumn(FieldSendChannel))
            {
                // Reads the CHANNEL column through FieldSendChannel, the only key whose member
                // name differs from its property.
                Channel = BaseBusinessLogic.ConvertToString(dr[FieldSendChannel]);
            }
            // Returns this same instance rather than a new entity, so the caller's object and the
            // returned reference are identical.
            return this;
        }

        #endregion
    }
}
