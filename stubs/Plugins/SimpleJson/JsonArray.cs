// Stands in for the SimpleJson library: a JSON array.
using System.Collections.Generic;

namespace SimpleJson
{
    public class JsonArray : List<object>
    {
        public JsonArray() { }
        public JsonArray(int capacity) : base(capacity) { }
    }
}
