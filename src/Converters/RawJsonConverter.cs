/*
 * Maps a string property to raw JSON. Reading captures any JSON value's source text as a string,
 * and writing emits the string back unquoted as JSON.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CYVITIX.Directory.Contract.Converters
{
    public class RawJsonConverter : JsonConverter<string>
    {
        public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // ParseValue consumes the whole current value, so an object such as {"a":1} yields
            // that text rather than a quoted string.
            using var doc = JsonDocument.ParseValue(ref reader);
            return doc.RootElement.GetRawText();
        }

        public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
        {
            // Null or empty input is written as JSON null.
            if (string.IsNullOrEmpty(value))
            {
                writer.WriteNullValue();
                return;
            }

            // Writes the string unchanged as raw JSON.
            writer.WriteRawValue(value);
        }
    }
}
