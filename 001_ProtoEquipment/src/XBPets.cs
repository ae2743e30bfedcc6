using UnityEngine;

/// <summary>
/// Adds no members; it only passes XBActorType.Pets to the base constructor.
/// </summary>
public class XBPets : XBActor
{
    public XBPets(string id)
        : base(XBActorType.Pets, id)
    {

    }
}
