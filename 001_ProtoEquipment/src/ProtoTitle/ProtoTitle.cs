namespace ProtoTitle
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoTitle
	{
		C0640_TitleResp = 640,
		C0641_TitleWearResp = 641,
		C0642_TitleTimeOutNotify = 642,
		C0643_TitleAddNotify = 643,
		C0644_TitleCanelResp = 644,
		C0646_TitleInitNotify = 646,
		C0647_TitleDataNotify = 647
	}
}
