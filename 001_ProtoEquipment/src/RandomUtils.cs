/*
 * Holds a seed, a System.Random built from that seed and an owning character; PVENext draws from
 * that generator, so two instances with the same seed give the same sequence.
 */
using System;

public class RandomUtils
{
    private int seed = 0;
    private System.Random random;
    private ASteinCharacterBase _owner;

    public RandomUtils(int seed, ASteinCharacterBase owner)
    {
        this.seed = seed;
        this.random = new System.Random(seed);
        this._owner = owner;
    }

    /// <summary>
    /// The seed field keeps its default of 0, so every instance built this way produces the same
    /// sequence.
    /// </summary>
    public RandomUtils()
    {
        this.random = new System.Random(seed);
    }

    public static int Range(int min, int max, ASteinCharacterBase caster)
    {
        int range = 0;
        return range;
    }

    public int Seed
    {
        get
        {
            return seed;
        }
    }

    public int Next(int maxValue)
    {
        int result = 0;
        return result;
    }

    public int PVPNext(int maxValue)
    {
        return seed;
    }

    public int PVENext(int maxValue)
    {
        // Returns a value from 0 to maxValue-1, and System.Random throws
        // ArgumentOutOfRangeException for a negative maxValue.
        return random.Next(maxValue);
    }
}
