using Newtonsoft.Json;

namespace System
{
    /// <summary>Json.NET 序列化辅助</summary>
    public static class JsonNetHelper
    {
        /// <summary>对象转 JSON 字符串</summary>
        public static string SerializeObject(this object obj) => obj == null ? null : JsonConvert.SerializeObject(obj);

        /// <summary>JSON 字符串转对象</summary>
        public static T DeserializeObject<T>(this string json) => string.IsNullOrWhiteSpace(json) ? default : JsonConvert.DeserializeObject<T>(json);

        /// <summary>JSON 数组转列表</summary>
        public static System.Collections.Generic.List<T> DeserializeList<T>(this string json) => DeserializeObject<System.Collections.Generic.List<T>>(json);
    }
}
