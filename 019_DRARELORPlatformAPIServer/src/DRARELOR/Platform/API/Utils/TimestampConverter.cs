/*
 * Converts DateTime to and from JSON millisecond counts from 1970-01-01 08:00, a base of
 * unspecified kind, so no time-zone conversion happens.
 */
using Newtonsoft.Json;
using System;

namespace DRARELOR.Platform.API.Utils
{
    public class TimestampConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value != null)
            {
                // Example: 1970-01-01 08:00:01 writes 1000; sub-millisecond fractions are cut off
                // by the cast to long.
                writer.WriteValue((long)((DateTime)value - new DateTime(1970, 1, 1, 8, 0, 0)).TotalMilliseconds);
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.Value != null)
            {
                // Parsing goes through the token's string form, so a number or a digit string
                // works; other text makes long.Parse throw.
                return new DateTime(1970, 1, 1, 8, 0, 0).AddMilliseconds(long.Parse(reader.Value.ToString()));
            }

            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime);
        }
    }
}
