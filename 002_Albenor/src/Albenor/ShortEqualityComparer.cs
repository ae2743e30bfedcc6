using System.Collections.Generic;

namespace Albenor
{
    /// <summary>
    /// Compares short keys directly, so dictionaries keyed by short do not box them.
    /// </summary>
    public class ShortEqualityComparer : IEqualityComparer<short>
    {
        public bool Equals(short x, short y)
        {
            return x == y;
        }

        public int GetHashCode(short obj)
        {
            return obj;
        }
    }
}
