/*
 * Lets Json.NET write and read dates in a chosen pattern, which defaults to the 24-hour
 * "yyyy-MM-dd HH:mm:ss".
 */
using Newtonsoft.Json.Converters;

namespace DRARELOR.Platform.API.Utils
{
    public class IsoDateTimeFormatConverter : IsoDateTimeConverter
    {
        public IsoDateTimeFormatConverter() : this("yyyy-MM-dd HH:mm:ss") { }

        public IsoDateTimeFormatConverter(string format)
        {
            DateTimeFormat = format;
        }
    }
}
