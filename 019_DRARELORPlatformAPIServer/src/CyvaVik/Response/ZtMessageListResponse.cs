namespace DRARELOR.Platform.API.Server.CyvaVik.Response
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using DRARELOR.Platform.API.Gateway.Net;

    /// <summary>
    /// Status and TypeID are non-nullable enums. A missing Status reads as Unread, and a missing
    /// TypeID reads as 0, which is no MessageTypeEnum member. RecCompanyID holds the 0–7 codes as a
    /// plain long, not an enum.
    /// </summary>
    public class ZtMessageItem
    {
        /// <summary>
        /// 消息ID
        /// </summary>
        public long? ID { get; set; }

        /// <summary>
        /// 消息标题
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// 消息内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 接收人== 网点id
        /// </summary>
        public long? UserID { get; set; }

        /// <summary>
        /// 接收人
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 公司编号
        /// </summary>
        public long? CompanyID { get; set; }

        /// <summary>
        /// 公司名称
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// 已读
        /// </summary>
        public MessageReadStatusEnum Status { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        public int? CreateDate { get; set; }

        /// <summary>
        /// 阅读时间
        /// </summary>
        public DateTime? ReadTime { get; set; }

        /// <summary>
        /// 消息类型
        /// </summary>
        public MessageTypeEnum TypeID { get; set; }

        /// <summary>
        /// 消息接收人（区域中心/所有公司/共享中心）公司标识；0：区域中心 1.物流公司 2：共享中心 3：直营分公司 4：分拨中心 5：综合组分公司 6：水果公司 7：物流驿站
        /// </summary>
        public long RecCompanyID { get; set; }

        /// <summary>
        /// 消息发布日期
        /// </summary>
        public int MessageDate { get; set; }
    }

    /// <summary>
    /// 消息阅读状态
    /// </summary>
    public enum MessageReadStatusEnum
    {
        /// <summary>
        /// Because Unread is 0, a message without Status counts as unread.
        /// </summary>
        Unread = 0,
        /// <summary>
        /// Takes 1 only by following Unread. Reordering members changes the number read.
        /// </summary>
        Read,
    }

    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageTypeEnum
    {
        /// <summary>
        /// 异常快件
        /// </summary>
        AbnormalParcel = 1,

        /// <summary>
        /// 寄件下单成功
        /// </summary>
        PlaceAnOrderWithTheCourier = 2,

        /// <summary>
        /// 正在取件
        /// </summary>
        Pickup = 3,

        /// <summary>
        /// 取件成功
        /// </summary>
        PickingUpTheParcelSuccessfully = 4,

        /// <summary>
        /// 已预约
        /// </summary>
        Booked = 5,

        /// <summary>
        /// 客户签收
        /// </summary>
        CustomerCheckInParcel = 6,

        /// <summary>
        /// 物流下架
        /// </summary>
        LogisticsIsOffTheShelf = 7,

        /// <summary>
        /// 投诉
        /// </summary>
        Complaint = 8,

        /// <summary>
        /// COD到了有件未支付
        /// </summary>
        CODArrivedWithUnpaidParcels = 9,

        /// <summary>
        /// 巴枪迟迟未接单
        /// </summary>
        BarGunDidNotReceiveTheOrder = 10,

        /// <summary>
        /// 快件派件
        /// </summary>
        DeliveryThroughExpress = 11,

        /// <summary>
        /// 二次上架
        /// </summary>
        SecondShelving = 12,

        /// <summary>
        /// 拒收
        /// </summary>
        Refuse = 13,

        /// <summary>
        /// 长期滞留件
        /// </summary>
        LongTermDetention = 14,

        /// <summary>
        /// 系统消息
        /// </summary>
        SystemMessage = 15,

        /// <summary>
        /// UTIS短信派件
        /// </summary>
        UTISDeliverBySMS = 16,

        /// <summary>
        /// 开船前派件2小时未揽件提醒
        /// </summary>
        DelivertothreadshipNotPickedUpWithIn2Hours = 17,

        /// <summary>
        /// 系统推荐样板点信息
        /// </summary>
        SystemRecommendsSampleSiteInformation = 18
    }

    /// <summary>
    /// Lets callers get a display name for a message type.
    /// </summary>
    public static class MessageTypeEnumExtension
    {
        /// <summary>
        /// 获取 Common.EnumExtenions.GetName 定义的信息
        /// </summary>
        /// <param name="enum"></param>
        /// <returns></returns>
        public static string GetName(this MessageTypeEnum @enum)
        {
            return new Enums(@enum).GetName();
        }
    }

    /// <summary>
    /// Page wrapper for messages, the same shape as the balance record page. Messages is null when
    /// the reply omits it.
    /// </summary>
    public class ZtMessageListResponseItem
    {
        public List<ZtMessageItem> Messages { get; set; }

        public int PageSize { get; set; }

        public int PageIndex { get; set; }

        public int RecordCount { get; set; }
    }
}
