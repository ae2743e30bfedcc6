namespace ProtoPuzzle
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoPuzzle
	{
		C0880_PuzzleInfoResp = 880,
		C0881_PuzzleLevelUpResp = 881,
		C0882_PuzzleListNotify = 882,
		C0883_PuzzleAllAttrResp = 883,
		C0884_PuzzlePointLevelUpResp = 884
	}
}
