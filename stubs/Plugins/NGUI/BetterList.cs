// Stands in for NGUI's BetterList<T>: a growable list with a public buffer and size.
using System.Collections.Generic;

public class BetterList<T> : IEnumerable<T>
{
    public T[] buffer = new T[0];
    public int size;

    public T this[int i] { get { return buffer[i]; } set { buffer[i] = value; } }

    public void Add(T item)
    {
        if (size == buffer.Length) System.Array.Resize(ref buffer, size == 0 ? 8 : size * 2);
        buffer[size++] = item;
    }

    public void Insert(int index, T item)
    {
        Add(item);
        for (int i = size - 1; i > index; --i) buffer[i] = buffer[i - 1];
        buffer[index] = item;
    }

    public bool Contains(T item) { return IndexOf(item) >= 0; }
    public int IndexOf(T item) { for (int i = 0; i < size; ++i) if (EqualityComparer<T>.Default.Equals(buffer[i], item)) return i; return -1; }

    public bool Remove(T item)
    {
        int i = IndexOf(item);
        if (i < 0) return false;
        RemoveAt(i);
        return true;
    }

    /// <summary>
    /// There is no range check here. NGUI's RemoveAt ignores an index outside 0 to size-1.
    /// </summary>
    public void RemoveAt(int index)
    {
        --size;
        for (int i = index; i < size; ++i) buffer[i] = buffer[i + 1];
        buffer[size] = default(T);
    }

    public T Pop() { if (size == 0) return default(T); T v = buffer[--size]; buffer[size] = default(T); return v; }
    /// <summary>
    /// This also drops the buffer, unlike NGUI's Clear, which only sets size to zero.
    /// </summary>
    public void Clear() { size = 0; buffer = new T[0]; }
    public void Release() { Clear(); }
    public T[] ToArray() { var a = new T[size]; System.Array.Copy(buffer, a, size); return a; }
    public void Sort(System.Comparison<T> comparer) { System.Array.Sort(buffer, 0, size, Comparer<T>.Create(comparer)); }

    public IEnumerator<T> GetEnumerator() { for (int i = 0; i < size; ++i) yield return buffer[i]; }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
}
