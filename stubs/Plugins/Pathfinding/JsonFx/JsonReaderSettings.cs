// Stands in for the JsonFx copy inside A* Pathfinding: reader settings holding the type converters.
using System;
using System.Collections.Generic;

namespace Pathfinding.Serialization.JsonFx
{
    public class JsonReaderSettings
    {
        readonly List<JsonConverter> converters = new List<JsonConverter>();

        public bool AllowNullValueTypes = true;

        public void AddTypeConverter(JsonConverter converter) { converters.Add(converter); }

        public JsonConverter GetConverter(Type type)
        {
            foreach (var c in converters) if (c.CanConvert(type)) return c;
            return null;
        }
    }
}
