/// <summary>
/// One body part a creature wears: the part's name, the resource that dresses it and the material
/// index on that resource.
/// </summary>
[System.Serializable]
public class CreatureCorporalityElementData
{
    public string bodypartName;
    public string resName;
    public int matIndex;

    public CreatureCorporalityElementData(string bodypartName, string resName, int matIndex = 0)
    {
        this.bodypartName = bodypartName;
        this.resName = resName;
        this.matIndex = matIndex;
    }
}
