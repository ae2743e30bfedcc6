using UnityEngine;

/// <summary>
/// Holds a creature's type, its bipId and the body parts it starts with.
/// </summary>
public class SteinCreatureData {
    public CreatureType ctype;
    public int bipId;
    public CreatureCorporalityElementData[] initBodyparts;
}
