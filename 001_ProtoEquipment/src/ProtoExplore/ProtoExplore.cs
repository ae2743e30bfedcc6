namespace ProtoExplore
{
	/// <summary>
	/// Command numbers of the Explore messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoExplore")]
	public enum ProtoExplore
	{
		C1030_ExplorePanelResp = 1030,
		C1031_ExploreDoneResp = 1031,
		C1032_ExploreDetailResp = 1032,
		C1033_ExploreRewardPreviewResp = 1033,
	}
}
