namespace ProtoStrong
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoStrong
	{
		C1555_StrongPanelResp = 1555,
		C1556_StrongCategoryDetailResp = 1556
	}
}
