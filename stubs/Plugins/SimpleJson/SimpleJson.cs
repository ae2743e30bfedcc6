// Stands in for the SimpleJson library: JSON text to JsonObject/JsonArray/long/double/bool/string (parsed by LitJson) and back.
using System.Text;
using LitJson;

namespace SimpleJson
{
    public static class SimpleJson
    {
        public static object DeserializeObject(string json)
        {
            if (json == null) return null;
            return ToSimple(JsonMapper.ToObject(json));
        }

        public static bool TryDeserializeObject(string json, out object obj)
        {
            try { obj = DeserializeObject(json); return true; }
            catch (JsonException) { obj = null; return false; }
        }

        public static string SerializeObject(object json)
        {
            var sb = new StringBuilder();
            Pathfinding.Serialization.JsonFx.JsonWriter.WriteValue(sb, json, null);
            return sb.ToString();
        }

        static object ToSimple(JsonData data)
        {
            if (data == null) return null;
            if (data.IsString) return (string)data;
            if (data.IsBoolean) return (bool)data;
            if (data.IsInt) return (long)(int)data;
            if (data.IsLong) return (long)data;
            if (data.IsDouble) return (double)data;
            if (data.IsObject)
            {
                var obj = new JsonObject();
                foreach (string key in data.Keys) obj[key] = ToSimple(data[key]);
                return obj;
            }
            if (data.IsArray)
            {
                var arr = new JsonArray(data.Count);
                for (int i = 0; i < data.Count; ++i) arr.Add(ToSimple(data[i]));
                return arr;
            }
            return null;
        }
    }
}
