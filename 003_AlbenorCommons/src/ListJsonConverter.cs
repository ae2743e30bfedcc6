/*
 * A JsonFx type converter for List<string>, List<int>, List<float> and List<bool>. On write it
 * wraps the list in an object with a single "array" member, and on read it unwraps it.
 * FileConfiguration registers it for both reading and writing.
 */
using System.Collections.Generic;
using Pathfinding.Serialization.JsonFx;
using System;
using UnityEngine;

namespace Albenor.Commons {
    public class ListJsonConverter : JsonConverter {
        public ListJsonConverter() {
        }

        public override bool CanConvert(Type t) {
            if (t.Equals(typeof(List<string>)))
                return true;
            if (t.Equals(typeof(List<int>)))
                return true;
            if (t.Equals(typeof(List<float>)))
                return true;
            if (t.Equals(typeof(List<bool>)))
                return true;
            return false;
        }
        
        public override object ReadJson(Type type, Dictionary<string, object> value) {
            if (type.Equals(typeof(List<string>))) {
                // A missing "array" member gives an empty list.
                if (!value.ContainsKey("array"))
                    return new List<string>();
                // Assumes the reader produced a string[] for this member.
                return new List<string>((string[]) value["array"]);
            }
            if (type.Equals(typeof(List<int>))) {
                if (!value.ContainsKey("array"))
                    return new List<int>();
                return new List<int>((int[]) value["array"]);
            }
            if (type.Equals(typeof(List<float>))) {
                if (!value.ContainsKey("array"))
                    return new List<float>();
                List<float> floats = new List<float>();
                // Floats are converted one item at a time, because the JSON numbers may come back
                // as integers or doubles. For example, [1, 2.5] gives 1f and 2.5f.
                foreach (object item in (System.Collections.IEnumerable) value["array"])
                    floats.Add(Convert.ToSingle(item));
                return floats;
            }
            if (type.Equals(typeof(List<bool>))) {
                if (!value.ContainsKey("array"))
                    return new List<bool>();
                return new List<bool>((bool[]) value["array"]);
            }
            // Reached only for types that CanConvert rejects.
            return null;
        }
        
        public override Dictionary<string, object> WriteJson(Type type, object value) {
            // Serializing and then deserializing turns the list into its untyped JSON array form.
            // A null result is stored as an empty string.
            object objects = JsonReader.Deserialize(JsonWriter.Serialize(value));
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("array", objects == null ? "" : objects);
            return dict;
        }
    }
}
