// Stands in for the JsonFx copy inside A* Pathfinding: a converter that writes a type as a JSON object and reads it back.
using System;
using System.Collections.Generic;

namespace Pathfinding.Serialization.JsonFx
{
    public abstract class JsonConverter
    {
        public abstract bool CanConvert(Type t);
        public abstract object ReadJson(Type type, Dictionary<string, object> value);
        public abstract Dictionary<string, object> WriteJson(Type type, object value);
    }
}
