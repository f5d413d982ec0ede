using System;
using NewLife.Caching;

namespace DRARELOR.Scan.Client.Services
{
    /// <summary>
    /// 队列服务
    /// </summary>
    public interface IQueueService
    {
        /// <summary>
        /// 本地缓存
        /// </summary>
        ICache Cache { get; set; }
        /// <summary>
        /// 生产消息
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="value"></param>
        /// <returns>返回被队列推入的数量</returns>
        Int32 Public(String topic, String value);

        /// <summary>
        /// 订阅
        /// </summary>
        /// <param name="clientId">客户端编号</param>
        /// <param name="topic">订阅主题</param>
        /// <returns>订阅状态</returns>
        Boolean Subscribe(String clientId, String topic);

        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="clientId">客户端编号</param>
        /// <param name="topic">订阅主题</param>
        /// <returns>完成响应</returns>
        Boolean UnSubscribe(String clientId, String topic);

        /// <summary>
        /// 消费消息
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="topic"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        String[] Consume(String clientId, String topic, Int32 count);
    }
}
