using Newtonsoft.Json;

namespace DRARELOR.TruckWeight.Utilities
{
    /// <summary>
    /// JSON 序列化（Newtonsoft.Json）
    /// </summary>
    public static class NewtonsoftExtensions
    {
        public static string SerializeObjectByNewtonsoft(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T DeserializeObjectByNewtonsoft<T>(this string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }
    }
}
