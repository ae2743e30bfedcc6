using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A list that may be changed while it is walked: Add and Remove are kept aside until ApplyCache,
/// so a walk sees the items as they were when the cache was last applied.
/// </summary>
public class CachedLinkedList<T> : IEnumerable<T>
{
    private readonly LinkedList<T> mList = new LinkedList<T>();
    private readonly List<KeyValuePair<bool, T>> mCache = new List<KeyValuePair<bool, T>>();

    public void Add(T item)
    {
        mCache.Add(new KeyValuePair<bool, T>(true, item));
    }

    public void Remove(T item)
    {
        mCache.Add(new KeyValuePair<bool, T>(false, item));
    }

    /// <summary>Applies the kept Adds and Removes in the order they were made.</summary>
    public void ApplyCache()
    {
        foreach (KeyValuePair<bool, T> change in mCache)
        {
            if (change.Key)
            {
                if (!mList.Contains(change.Value))
                {
                    mList.AddLast(change.Value);
                }
            }
            else
            {
                mList.Remove(change.Value);
            }
        }
        mCache.Clear();
    }

    public void Clear()
    {
        mCache.Clear();
        mList.Clear();
    }

    public IEnumerator<T> GetEnumerator()
    {
        return mList.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}
