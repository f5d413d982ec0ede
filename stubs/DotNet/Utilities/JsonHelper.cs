// Stand-in for DotNet.Utilities.JsonHelper, written from this code's calls: JSON to objects over Newtonsoft.Json
// (dynamic results are JObjects, so json["a"]["b"].ToString() gives the JSON of that part).
using Newtonsoft.Json;

namespace DotNet.Utilities
{
    public static class JsonHelper
    {
        public static string ToJson(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T JSONToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static T DeserializeObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
