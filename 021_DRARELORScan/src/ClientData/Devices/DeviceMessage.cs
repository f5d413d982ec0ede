/*
 * Holds a JSON message envelope with an action, sequence, result code and payload. Parse builds
 * one from JSON text, GetString serializes it, and CreateReply makes the matching reply.
 */
using System;
using NewLife;
using System.Collections.Generic;
using System.Timers;
using NewLife.Log;
using NewLife.Serialization;

namespace DRARELOR.Scan.ClientData.Devices
{
    public class DeviceMessage
    {
        /// <summary>动作</summary>
        public String Action { get; set; }

        /// <summary>序号</summary>
        public Int32 Sequence { get; set; }

        /// <summary>编码</summary>
        public Int32 Code { get; set; } = -1;

        /// <summary>数据</summary>
        public Object Data { get; set; }

        /// <summary>跨服务器跟踪Id</summary>
        public String TraceParent { get; set; } = DefaultSpan.Current + "";

        /// <summary>返回字符串</summary>
        public override String ToString() => $"{{\"Action\":\"{Action}\",\"Sequence\":{Sequence},\"Code\":{Code}}}";

        public static DeviceMessage Parse(String json)
        {
            var dic = new JsonParser(json).Decode() as IDictionary<String, Object>;
            // Returns null when the top-level JSON value is not an object, for example an array.
            if (dic == null) return null;

            return new DeviceMessage
            {
                Action = dic["Action"] as String,
                Sequence = dic["Sequence"].ToInt(-1),
                Code = dic["Code"].ToInt(-1),

                Data = dic["Data"],
            };
        }

        public String GetString() => JsonHelper.ToJson(this, false);

        public DeviceMessage CreateReply()
        {
            // Action and Sequence are copied so the receiver can match the reply to its request;
            // Data is not copied.
            return new DeviceMessage
            {
                Action = Action,
                Sequence = Sequence,
                Code = 0,
            };
        }
    }
}
