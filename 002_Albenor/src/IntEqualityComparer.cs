using System.Collections.Generic;

/// <summary>
/// Compares int keys without boxing, for dictionaries keyed by id.
/// </summary>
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
