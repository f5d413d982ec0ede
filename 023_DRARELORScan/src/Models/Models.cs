using System;
using NewLife;

namespace DRARELOR.Scan.Models
{
    public class DeviceRequest
    {
        /// <summary>
        /// 设备编码 
        /// </summary>
        public string deviceSn { get; set; }

        /// <summary>
        /// 操作员 名称
        /// </summary>
        public string createrName { get; set; }

        /// <summary>
        /// 操作员 编码
        /// </summary>
        public string createrCode { get; set; }

        /// <summary>
        /// 网店号码 
        /// </summary>
        public string siteCode { get; set; }

        /// <summary>
        /// 客户端标记 
        /// </summary>
        public string clientMark { get; set; }

        /// <summary>
        /// 操作标记 检入|检出
        /// </summary>
        public string flag { get; set; }
    }

    /// <summary>
    /// statusCode is text, so codes such as "0" or "21" are compared as strings.
    /// </summary>
    public class DeviceResult : IEquatable<DeviceResult>
    {
        /// <summary>
        /// 信息说明
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 二维编码
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool status { get; set; }
        /// <summary>
        /// 是否可用
        /// </summary>
        public bool usable { get; set; }
        /// <summary>
        /// 信息码 0=>成功,11=>设备未授权,10=>已注册,21=>刷新间隔时间,直接跳转扫描页,
        /// 7=>设备未注册进入注册页,8=>等待激活页 
        /// 20=>禁用时间与剩余可使用时间 
        /// </summary>
        public string statusCode { get; set; }
        /// <summary>
        /// 是否降级（true：降级，false：不降级）
        /// </summary>
        public bool downGreade { get; set; }
        public string assetCode { get; set; }
        public string manufacturer { get; set; }
        public string manufacturerConnectWay { get; set; }

        /// <summary>
        /// Two results are equal when their trimmed messages match, without regard to case, and
        /// their status flags match; result, statusCode, usable and the rest are ignored. Both
        /// messages must be non-null, since Trim is called on each.
        /// </summary>
        public bool Equals(DeviceResult other)
        {
            //Check whether the compared object is null.
            if (Object.ReferenceEquals(other, null)) return false;

            //Check whether the products' properties are equal.
            if (StringHelper.EqualIgnoreCase(other.message.Trim(), new string[] { message.Trim() })
                && other.status == this.status)
                return true;
            return false;
        }

         /// <summary>
         /// Hashes the argument rather than this; null gives -1. Example: status true adds 1 and
         /// false adds 0, so a message hash of 100 with status true gives 101, and the sum wraps in
         /// an unchecked context.
         /// </summary>
         public int GetHashCode(DeviceResult obj)
        {
            //Check whether the object is null
            if (obj == null) return -1;

            //Calculate the hash code for the product.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(obj.message.Trim()) + obj.status.GetHashCode();
        }

        public override int GetHashCode()
        {
            return GetHashCode(this);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DeviceResult);
        }
    }

}
