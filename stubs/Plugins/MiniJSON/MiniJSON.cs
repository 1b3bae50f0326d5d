// Stand-in for the MiniJSON plugin class: jsonEncode and jsonDecode as ShareSdkManager and MiniJsonExtensions call
// them, over System.Text.Json. Objects decode to Hashtable, arrays to ArrayList, numbers to double.
using System.Collections;
using System.IO;
using System.Text;
using System.Text.Json;

/// <summary>
/// Decode walks the parsed tree recursively. Encode tests for strings and dictionaries before
/// IEnumerable, because both are enumerable and would otherwise be written as arrays. Dictionary
/// keys are written through ToString, and every number is written as a double.
/// </summary>
public class MiniJSON
{
    /// <summary>
    /// Returns the decoded value, or null when json is not valid JSON.
    /// </summary>
    public static object jsonDecode(string json)
    {
        try
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
                return Decode(doc.RootElement);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// Encodes dictionaries, lists, strings, numbers, booleans and null; anything else is written as its string.
    /// </summary>
    public static string jsonEncode(object json)
    {
        using (var stream = new MemoryStream())
        {
            using (var writer = new Utf8JsonWriter(stream,
                new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
                Encode(writer, json);
            return Encoding.UTF8.GetString(stream.ToArray());
        }
    }

    static object Decode(JsonElement e)
    {
        switch (e.ValueKind)
        {
            case JsonValueKind.Object:
                var table = new Hashtable();
                foreach (JsonProperty p in e.EnumerateObject())
                    table[p.Name] = Decode(p.Value);
                return table;
            case JsonValueKind.Array:
                var list = new ArrayList();
                foreach (JsonElement item in e.EnumerateArray())
                    list.Add(Decode(item));
                return list;
            case JsonValueKind.String: return e.GetString();
            case JsonValueKind.Number: return e.GetDouble();
            case JsonValueKind.True: return true;
            case JsonValueKind.False: return false;
            default: return null;
        }
    }

    static void Encode(Utf8JsonWriter writer, object value)
    {
        if (value == null)
            writer.WriteNullValue();
        else if (value is string s)
            writer.WriteStringValue(s);
        else if (value is bool b)
            writer.WriteBooleanValue(b);
        else if (value is IDictionary dict)
        {
            writer.WriteStartObject();
            foreach (DictionaryEntry entry in dict)
            {
                writer.WritePropertyName(entry.Key.ToString());
                Encode(writer, entry.Value);
            }
            writer.WriteEndObject();
        }
        else if (value is IEnumerable items)
        {
            writer.WriteStartArray();
            foreach (object item in items)
                Encode(writer, item);
            writer.WriteEndArray();
        }
        else if (value is System.IConvertible number && number.GetTypeCode() >= System.TypeCode.SByte
            && number.GetTypeCode() <= System.TypeCode.Decimal)
            writer.WriteNumberValue(number.ToDouble(System.Globalization.CultureInfo.InvariantCulture));
        else
            writer.WriteStringValue(value.ToString());
    }
}
