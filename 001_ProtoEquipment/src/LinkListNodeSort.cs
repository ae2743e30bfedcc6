/*
 * Sorts a LinkedList<T> in place by moving its own nodes, ordered by a caller-set delegate where a
 * positive result means the first node belongs after the second.
 */
using System.Collections.Generic;

/**链表排序**/

public class LinkListNodeSort<T>
{
    // 比大小算法

    public delegate int DgtCompare(LinkedListNode<T> tNode, LinkedListNode<T> pNode);

    private DgtCompare dgtCompare;

    public LinkListNodeSort()
    {

    }

    /**设置比大小算法**/

    public void SetCompareAlgorithm(DgtCompare compare)
    {
        dgtCompare = compare;
    }

    /**排序**/

    public void Sort(LinkedList<T> lnk, DgtCompare compare)
    {
        dgtCompare = compare;
        Sort(lnk);
    }

    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="lnk">排序链表</param>
    public void Sort(LinkedList<T> lnk)
    {
        LinkedListNode<T> i = lnk.First;
        // Each pass moves the smallest node after i to just before i. An empty or one-node list
        // skips the loop; longer lists need the delegate set first.
        while (i != lnk.Last)
        {
            LinkedListNode<T> j, k;
            k = i;
            j = i;
            int p;
            bool found = false;
            do
            {
                j = j.Next;
                p = dgtCompare(k, j);
                if (p > 0)
                {
                    k = j;
                    found = true;
                }
            } while (j != lnk.Last);

            if (found)
            {
                lnk.Remove(k);
                lnk.AddBefore(i, k);
            }

            // After a move, k sits just before i, so i is scanned again; e.g. 3,1,2 becomes 1,3,2,
            // then 1,2,3.
            i = k.Next;
        }
    }
}
