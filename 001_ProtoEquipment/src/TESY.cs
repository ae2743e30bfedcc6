/*
 * Holds an int Index, a string Name, and ints Lv and Me; each property only reads and writes its
 * own private field, with no checks or side effects.
 */
using System;

public class Tesy
{
    int index;

    public int Index
    {
        set
        {
            index = value;
        }
        get
        {
            return index;
        }
    }

    string name;

    public string Name
    {
        set
        {
            name = value;
        }
        get
        {
            return name;
        }
    }

    int lv;

    public int Lv
    {
        set
        {
            lv = value;
        }
        get
        {
            return lv;
        }
    }

    int me;

    public int Me
    {
        set
        {
            me = value;
        }
        get
        {
            return me;
        }
    }
}
