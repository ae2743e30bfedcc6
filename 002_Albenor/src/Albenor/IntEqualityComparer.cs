using System.Collections.Generic;

namespace Albenor
{
    /// <summary>
    /// Compares int keys directly, so dictionaries keyed by int do not box them. Serializable, as
    /// PlayerGuideManager copies its tutorial table, comparer and all, through BinaryFormatter.
    /// </summary>
    [System.Serializable]
    public class IntEqualityComparer : IEqualityComparer<int>
    {
        public bool Equals(int x, int y)
        {
            return x == y;
        }

        public int GetHashCode(int obj)
        {
            return obj;
        }
    }
}
