using System.Collections.Generic;

/// <summary>
/// Items kept in the order they were cached, optionally under an int key (a module's UIs by UI
/// index, the calls waiting for a module without one).
/// </summary>
public class ListCache<T> where T : class
{
    private readonly List<T> mItems = new List<T>();
    private readonly Dictionary<int, T> mKeyed = new Dictionary<int, T>();

    public int Count
    {
        get { return mItems.Count; }
    }

    public void Cache(T item)
    {
        mItems.Add(item);
    }

    /// <summary>Keeps item under key, in place of what was kept there before.</summary>
    public void Cache(int key, T item)
    {
        PopCache(key);
        mKeyed[key] = item;
        mItems.Add(item);
    }

    /// <summary>The item under key, or null.</summary>
    public T PeekCache(int key)
    {
        T item;
        return mKeyed.TryGetValue(key, out item) ? item : null;
    }

    /// <summary>Takes the item under key out of the cache; null when there is none.</summary>
    public T PopCache(int key)
    {
        T item;
        if (!mKeyed.TryGetValue(key, out item))
        {
            return null;
        }
        mKeyed.Remove(key);
        mItems.Remove(item);
        return item;
    }

    /// <summary>A copy of every cached item, in caching order.</summary>
    public List<T> GetAllCache()
    {
        return new List<T>(mItems);
    }

    public void Clear()
    {
        mItems.Clear();
        mKeyed.Clear();
    }
}
