/// <summary>
/// Two values, SMR and Mesh, for a body part's mesh kind; serializable.
/// </summary>
[System.Serializable]
public enum BodypartMeshType
{
    SMR,
    Mesh,
}
