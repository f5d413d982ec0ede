using System;

namespace DRARELOR.WayBill.Model
{
    /// <summary>
    /// 短信推送实体
    /// </summary>
    [Serializable]
    public class SmsPushEntity
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 运单号
        /// </summary>
        public string billCode { get; set; }
        /// <summary>
        /// 类型 1、揽件码推送  2、到件码推送  3、到件确认码推送 4、签收码推送
        /// </summary>
        public string pushCategory { get; set; }
        /// <summary>
        /// 推送目标，即手机号
        /// </summary>
        public string pushTarget { get; set; }
        /// <summary>
        /// 推送时间，即短信发送时间
        /// </summary>
        public int pushTime { get; set; }
        /// <summary>
        /// 订阅类型 1、预约上门短信   2、预约上门微信
        /// </summary>
        public int subscriptionCategory { get; set; }
        /// <summary>
        /// 操作工号，即谁发起的请求
        /// </summary>
        public string createBy { get; set; }
        /// <summary>
        /// 订阅来源 1、EA端业务系统 ， 2、EA端微信公众号，3、终端揽件机 ，4、扫描枪，5、甩单助手，6、权证中心，7、手机app
        /// </summary>
        public string subscriptionSource { get; set; }

        #region 接口调用信息
        /// <summary>
        /// 在推送接口中，值为 DRARELOR_PushMSGV1
        /// 其他接口无此字段
        /// </summary>
        public string SystemCode { get; set; }

        /// <summary>
        /// 在推送接口中，值为推送接口账号
        /// 其他接口无此字段
        /// </summary>
        public string AccountCode { get; set; }
        /// <summary>
        /// 在推送接口中，值为推送接口密码
        /// 其他接口无此字段
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 和 SendTo 二选一<br />
        /// 在订阅接口中，值为 Application ，即   EA_BAIDU
        /// </summary>
        public string Application { get; set; }
        /// <summary>
        /// 和 SendTo 二选一<br />
        /// 在订阅接口中，值为EA端账号
        /// </summary>
        public string UserId { get; set; }
        /// <summary>
        /// 和 Application、UserId 二选一
        /// 在推送接口中，值为微信号openid
        /// </summary>
        public string SendTo { get; set; }
        /// <summary>
        /// 在推送接口中，值为企业ID
        /// 其他接口无此字段
        /// </summary>
        public string CompanyId { get; set; }
        /// <summary>
        /// 在推送接口中，值为企业名称
        /// 其他接口无此字段
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// 在推送接口中，值为用户真实姓名
        /// 其他接口无此字段
        /// </summary>
        public string RealName { get; set; }
        /// <summary>
        /// 在推送接口中，值为微信openId
        /// 其他接口无此字段
        /// </summary>
        public string OpenId { get; set; }
        /// <summary>
        /// 在推送接口中，值为微信昵称
        /// 其他接口无此字段
        /// </summary>
        public string NickName { get; set; } 
        #endregion
    }
}
