// Stands in for the JsonFx copy inside A* Pathfinding: reads JSON text (parsed by LitJson) into dictionaries and typed arrays, or into a given type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using LitJson;

namespace Pathfinding.Serialization.JsonFx
{
    public class JsonReader
    {
        readonly string input;
        readonly JsonReaderSettings settings;

        public JsonReader(string input) : this(input, new JsonReaderSettings()) { }

        public JsonReader(string input, JsonReaderSettings settings)
        {
            this.input = input;
            this.settings = settings ?? new JsonReaderSettings();
        }

        public static object Deserialize(string value) { return new JsonReader(value).Deserialize(typeof(object)); }

        public static T Deserialize<T>(string value) { return (T)new JsonReader(value).Deserialize(typeof(T)); }

        public object Deserialize() { return Deserialize(typeof(object)); }

        public T Deserialize<T>() { return (T)Deserialize(typeof(T)); }

        public object Deserialize(Type type)
        {
            if (string.IsNullOrEmpty(input)) return null;
            JsonData data = JsonMapper.ToObject(input);
            return Coerce(ToPlain(data), type ?? typeof(object));
        }

        /// <summary>Objects become Dictionary&lt;string, object&gt;, arrays an array of their one element type (else object[]), numbers int, long or double.</summary>
        internal static object ToPlain(JsonData data)
        {
            if (data == null) return null;
            if (data.IsString) return (string)data;
            if (data.IsBoolean) return (bool)data;
            if (data.IsInt) return (int)data;
            if (data.IsLong) return (long)data;
            if (data.IsDouble) return (double)data;
            if (data.IsObject)
            {
                var dict = new Dictionary<string, object>();
                foreach (string key in data.Keys) dict[key] = ToPlain(data[key]);
                return dict;
            }
            if (data.IsArray)
            {
                var items = new object[data.Count];
                Type common = null;
                for (int i = 0; i < data.Count; ++i)
                {
                    items[i] = ToPlain(data[i]);
                    Type t = items[i] != null ? items[i].GetType() : typeof(object);
                    common = common == null || common == t ? t : typeof(object);
                }
                if (common == null || common == typeof(object)) return items;
                Array typed = Array.CreateInstance(common, items.Length);
                Array.Copy(items, typed, items.Length);
                return typed;
            }
            return null;
        }

        object Coerce(object value, Type type)
        {
            if (type == typeof(object)) return value;
            // In this stub, null becomes the type's default value whatever AllowNullValueTypes
            // says, whereas JsonFx throws here when that setting is false.
            if (value == null) return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            JsonConverter converter = settings.GetConverter(type);
            if (converter != null && value is Dictionary<string, object>) return converter.ReadJson(type, (Dictionary<string, object>)value);
            if (type.IsInstanceOfType(value) && !(value is Array && type != value.GetType() && !type.IsArray)) return value;
            Type nullable = Nullable.GetUnderlyingType(type);
            if (nullable != null) return Coerce(value, nullable);
            if (type.IsEnum) return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(DateTime)) return DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (type == typeof(Guid)) return new Guid((string)value);
            if (typeof(IConvertible).IsAssignableFrom(type) && value is IConvertible) return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            if (value is Array)
            {
                var source = (Array)value;
                if (type.IsArray)
                {
                    Type et = type.GetElementType();
                    Array result = Array.CreateInstance(et, source.Length);
                    for (int i = 0; i < source.Length; ++i) result.SetValue(Coerce(source.GetValue(i), et), i);
                    return result;
                }
                Type elem = ElementType(type);
                var list = (IList)Activator.CreateInstance(type);
                foreach (object item in source) list.Add(Coerce(item, elem));
                return list;
            }
            var dict = value as Dictionary<string, object>;
            if (dict == null) throw new InvalidCastException("JSON value " + value + " cannot be read as " + type);
            if (typeof(IDictionary).IsAssignableFrom(type))
            {
                Type vt = type.IsGenericType ? type.GetGenericArguments()[1] : typeof(object);
                Type kt = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(string);
                var target = (IDictionary)Activator.CreateInstance(type);
                foreach (var e in dict) target[kt == typeof(string) ? e.Key : Coerce(e.Key, kt)] = Coerce(e.Value, vt);
                return target;
            }
            object obj = Activator.CreateInstance(type, true);
            foreach (var e in dict)
            {
                FieldInfo f = type.GetField(e.Key, BindingFlags.Public | BindingFlags.Instance);
                if (f != null) { f.SetValue(obj, Coerce(e.Value, f.FieldType)); continue; }
                PropertyInfo p = type.GetProperty(e.Key, BindingFlags.Public | BindingFlags.Instance);
                if (p != null && p.CanWrite) p.SetValue(obj, Coerce(e.Value, p.PropertyType), null);
            }
            return obj;
        }

        static Type ElementType(Type listType)
        {
            foreach (Type i in listType.GetInterfaces())
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)) return i.GetGenericArguments()[0];
            return typeof(object);
        }
    }
}
