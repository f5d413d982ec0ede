/*
 * Fans each published message out to every client subscribed to a topic. Each subscription gets
 * its own queue in the cache, named topic@clientId, so clients consume independently. Subscribe
 * has to happen before Public for a client to receive that message. Consume reads only while the
 * client is still subscribed. Topics live in a concurrent dictionary, and each subscriber list is
 * locked on its own.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using NewLife.Caching;
using System.Xml.Serialization;
using NewLife.Configuration;
using IO = System.IO;

namespace DRARELOR.Scan.Client.Services
{
    public class QueueService : IQueueService
    {
        /// <summary>
        /// Defaults to the library's shared cache; replacing it through Cache moves every queue
        /// lookup to the new store.
        /// </summary>
        ICache _cache = NewLife.Caching.Cache.Default;

        /// <summary>
        /// 缓存
        /// </summary>
        public ICache Cache { get { return _cache; } set { _cache = value; } }

        readonly ConcurrentDictionary<String, IList<String>> _topics = new ConcurrentDictionary<String, IList<String>>();

        /// <summary>
        /// 发布消息
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public int Public(string topic, string value)
        {
            Int32 count = 0;
            IList<String> clients;
            // Publishing to a topic with no subscribers stores nothing and returns 0.
            if (_topics.TryGetValue(topic, out clients))
            {
                String[] items;
                // Subscribers are copied under the list lock so queue writes happen without
                // holding it.
                lock (clients) items = clients.ToArray();
                foreach (var item in items)
                {
                    var queue = topic + "@" + item;
                    var q = Cache.GetQueue<String>(queue);
                    // The return value is the sum of what each queue's Add reports, so one message
                    // to 3 subscribers normally gives 3.
                    count += q.Add(value);
                }
            }

            return count;
        }

        /// <summary>
        /// 订阅
        /// </summary>
        /// <param name="clientId">客户端标识</param>
        /// <param name="topic">打印机名称</param>
        /// <returns></returns>
        public Boolean Subscribe(String clientId, String topic)
        {
            var clients = _topics.GetOrAdd(topic, k => new List<String>());
            // A repeated subscription is ignored, so the client's queue is not duplicated; the
            // call always returns true.
            lock (clients) if (!clients.Contains(clientId)) clients.Add(clientId);
            return true;
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="clientId"></param>
        /// <param name="topic"></param>
        /// <returns></returns>
        public Boolean UnSubscribe(String clientId, String topic)
        {
            IList<String> clients;
            if (_topics.TryGetValue(topic, out clients))
            {
                lock (clients)
                {
                    // Only list membership is removed; the topic entry and anything left in the
                    // client's queue in the cache stay.
                    if (clients.Remove(clientId)) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 消化队列
        /// </summary>
        /// <param name="clientId">客户端标识</param>
        /// <param name="topic">打印机名称</param>
        /// <param name="count"></param>
        /// <returns></returns>
        public String[] Consume(String clientId, String topic, Int32 count)
        {
            IList<String> clients;
            if (_topics.TryGetValue(topic, out clients) && ContainsLocked(clients, clientId))
            {
                var queue = topic + "@" + clientId;
                var q = Cache.GetQueue<String>(queue);
                // Takes up to count items from this client's own queue.
                return q.Take(count).ToArray();
            }

            // An unknown topic or a client not subscribed to it gets an empty array, not null.
            return new String[0];
        }

        private static Boolean ContainsLocked(IList<String> clients, String clientId)
        {
            lock (clients) return clients.Contains(clientId);
        }
    }
}
