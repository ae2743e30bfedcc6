namespace ProtoRecommend
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoRecommend
	{
		C0995_RecommendPanelRespMessage = 995,
		C0996_RecommendBuyRespMessage = 996
	}
}
