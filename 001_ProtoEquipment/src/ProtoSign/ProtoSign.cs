namespace ProtoSign
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoSign
	{
		C0910_SignPanelResp = 910,
		C0911_SignResp = 911,
		C0912_SignRewardResp = 912
	}
}
