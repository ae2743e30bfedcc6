namespace ProtoCarnival
{
	/// <summary>
	/// Command numbers of the Carnival messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoCarnival")]
	public enum ProtoCarnival
	{
		C0929_CarnivalReachResp = 929,
		C0930_CarnivalPanelResp = 930,
		C0931_CarnivalDetailResp = 931,
		C0932_CarnivalAwardResp = 932,
		C0933_CarnivalReachAwardResp = 933,
		C0934_CarnivalRankResp = 934,
	}
}
