using Newtonsoft.Json;

namespace System
{
    /// <summary>
    /// JSON through Newtonsoft.Json for the updater's requests, answers and marker files.
    /// </summary>
    public static class JsonNetHelper
    {
        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
