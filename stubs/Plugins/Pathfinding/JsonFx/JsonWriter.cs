// Stands in for the JsonFx copy inside A* Pathfinding: writes objects (public fields and properties), lists, dictionaries and values as JSON text.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace Pathfinding.Serialization.JsonFx
{
    public class JsonWriter
    {
        readonly StringBuilder output;
        readonly JsonWriterSettings settings;

        public JsonWriter(StringBuilder output) : this(output, new JsonWriterSettings()) { }

        public JsonWriter(StringBuilder output, JsonWriterSettings settings)
        {
            this.output = output;
            this.settings = settings ?? new JsonWriterSettings();
        }

        public static string Serialize(object value)
        {
            var sb = new StringBuilder();
            new JsonWriter(sb).Write(value);
            return sb.ToString();
        }

        /// <summary>
        /// Only the converter lookup is taken from the settings in this stub, so the text is
        /// written with no indentation or line breaks, whereas JsonFx also applies the pretty-print
        /// option of its settings.
        /// </summary>
        public void Write(object value) { WriteValue(output, value, settings.GetConverter); }

        internal static void WriteValue(StringBuilder sb, object value, Func<Type, JsonConverter> converterFor)
        {
            if (value == null || value is DBNull) { sb.Append("null"); return; }
            Type type = value.GetType();
            JsonConverter converter = converterFor != null ? converterFor(type) : null;
            if (converter != null) { WriteValue(sb, converter.WriteJson(type, value), converterFor); return; }
            if (value is string || value is char || value is Guid || value is Uri) { WriteString(sb, value.ToString()); return; }
            if (value is bool) { sb.Append((bool)value ? "true" : "false"); return; }
            if (value is Enum) { WriteString(sb, value.ToString()); return; }
            if (value is float) { sb.Append(((float)value).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (value is double) { sb.Append(((double)value).ToString("R", CultureInfo.InvariantCulture)); return; }
            if (value is DateTime) { WriteString(sb, ((DateTime)value).ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.FFFFFFF'Z'", CultureInfo.InvariantCulture)); return; }
            if (value is IConvertible && type.IsPrimitive || value is decimal) { sb.Append(Convert.ToString(value, CultureInfo.InvariantCulture)); return; }
            if (value is IDictionary)
            {
                sb.Append('{');
                bool first = true;
                foreach (DictionaryEntry e in (IDictionary)value)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteString(sb, Convert.ToString(e.Key, CultureInfo.InvariantCulture));
                    sb.Append(':');
                    WriteValue(sb, e.Value, converterFor);
                }
                sb.Append('}');
                return;
            }
            if (value is IEnumerable)
            {
                sb.Append('[');
                bool first = true;
                foreach (object item in (IEnumerable)value)
                {
                    if (!first) sb.Append(',');
                    first = false;
                    WriteValue(sb, item, converterFor);
                }
                sb.Append(']');
                return;
            }
            sb.Append('{');
            bool firstMember = true;
            foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.IsDefined(typeof(NonSerializedAttribute), true)) continue;
                WriteMember(sb, f.Name, f.GetValue(value), ref firstMember, converterFor);
            }
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0) continue;
                WriteMember(sb, p.Name, p.GetValue(value, null), ref firstMember, converterFor);
            }
            sb.Append('}');
        }

        static void WriteMember(StringBuilder sb, string name, object value, ref bool first, Func<Type, JsonConverter> converterFor)
        {
            if (!first) sb.Append(',');
            first = false;
            WriteString(sb, name);
            sb.Append(':');
            WriteValue(sb, value, converterFor);
        }

        internal static void WriteString(StringBuilder sb, string s)
        {
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
        }
    }
}
