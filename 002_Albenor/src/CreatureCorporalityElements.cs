/// <summary>
/// Serializable records for one body part (its index, name, mesh kind and bone) and for one named
/// dummy point with a description.
/// </summary>
[System.Serializable]
public class CreatureBodypartData
{
    //肢体索引
    public int bodypartIndex;
    //肢体名称
    public string name = string.Empty;
    //肢体种类 
    public BodypartMeshType meshType = BodypartMeshType.Mesh;
    //连接骨骼
    public string boneName = string.Empty;
}

[System.Serializable]
public class DummyPointData
{
	//虚拟点注释
	public string desc = string.Empty;
	//虚拟点名字
	public string name = string.Empty;
}
