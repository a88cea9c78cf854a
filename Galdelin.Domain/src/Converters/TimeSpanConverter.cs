/*
 * System.Text.Json converter that reads a TimeSpan from a JSON string and writes it back as hours
 * and minutes.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Galdelin.Domain.Converters
{
    public class TimeSpanConverter : JsonConverter<TimeSpan>
    {
        public override TimeSpan Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // A failed parse or a null string is not reported. TryParse leaves TimeSpan.Zero, so
            // "abc" reads as 00:00.
            TimeSpan.TryParse(reader.GetString(), out var timeSpan);

            return timeSpan;
        }

        public override void Write(Utf8JsonWriter writer, TimeSpan value, JsonSerializerOptions options)
        {
            // Days, seconds and sign are dropped; for example, 1.02:30:45 is written as "02:30".
            writer.WriteStringValue(value.ToString(@"hh\:mm"));
        }
    }
}
