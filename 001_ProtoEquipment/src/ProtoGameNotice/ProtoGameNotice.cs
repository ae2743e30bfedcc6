namespace ProtoGameNotice
{
	/// <summary>
	/// Command numbers of the GameNotice messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoGameNotice")]
	public enum ProtoGameNotice
	{
		C1761_GameNoticePanelRespMessage = 1761,
		C1762_GameNoticeReceiveRespMessage = 1762,
	}
}
