// Stands in for the SimpleJson library: a JSON object, a string-keyed dictionary whose missing keys read as null.
using System.Collections.Generic;

namespace SimpleJson
{
    public class JsonObject : Dictionary<string, object>
    {
        public new object this[string key]
        {
            get { object v; return TryGetValue(key, out v) ? v : null; }
            set { base[key] = value; }
        }
    }
}
