/*
 * Maps a JSON weather reply onto nested classes for Newtonsoft.Json. The root holds error, status,
 * date and a results array, and each result holds index entries and weather_data entries. Each
 * JsonProperty attribute binds a JSON key to a property. Absent keys leave strings and arrays null
 * and Error zero.
 */
namespace DRARELOR.KDGJUtil
{
    public class BaiduWeatherEntity
    {
        [Newtonsoft.Json.JsonPropertyAttribute("error")]

        public int Error { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("status")]

        public string Status { get; set; }

        [Newtonsoft.Json.JsonPropertyAttribute("date")]

        public string Date { get; set; }

        /// <summary>
        /// The fully qualified name selects the nested Result, not the top-level Result class in
        /// the same namespace.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("results")]

        public DRARELOR.KDGJUtil.BaiduWeatherEntity.Result[] Results { get; set; }

        /// <summary>
        /// Entries of a result's index array; all four fields stay raw strings.
        /// </summary>
        public class Index2
        {
            [Newtonsoft.Json.JsonPropertyAttribute("title")]

            public string Title { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("zs")]

            public string Zs { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("tipt")]

            public string Tipt { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("des")]

            public string Des { get; set; }
        }

        public class Result
        {
            [Newtonsoft.Json.JsonPropertyAttribute("currentCity")]

            public string CurrentCity { get; set; }

            /// <summary>
            /// pm25 goes into a string, so its value is kept as text, not parsed.
            /// </summary>
            [Newtonsoft.Json.JsonPropertyAttribute("pm25")]

            public string Pm25 { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("index")]

            public DRARELOR.KDGJUtil.BaiduWeatherEntity.Index2[] Index { get; set; }

            /// <summary>
            /// The underscore in weather_data needs this attribute to bind to the PascalCase
            /// property.
            /// </summary>
            [Newtonsoft.Json.JsonPropertyAttribute("weather_data")]

            public DRARELOR.KDGJUtil.BaiduWeatherEntity.WeatherData[] WeatherData { get; set; }
        }

        public class WeatherData
        {
            [Newtonsoft.Json.JsonPropertyAttribute("date")]

            public string Date { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("dayPictureUrl")]

            public string DayPictureUrl { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("nightPictureUrl")]

            public string NightPictureUrl { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("weather")]

            public string Weather { get; set; }

            [Newtonsoft.Json.JsonPropertyAttribute("wind")]

            public string Wind { get; set; }

            /// <summary>
            /// Temperature stays an unparsed string that callers must read themselves.
            /// </summary>
            [Newtonsoft.Json.JsonPropertyAttribute("temperature")]

            public string Temperature { get; set; }
        }
    }
}
