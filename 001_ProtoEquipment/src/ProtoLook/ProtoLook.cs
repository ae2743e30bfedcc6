namespace ProtoLook
{
	/// <summary>
	/// Command numbers of the Look messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoLook")]
	public enum ProtoLook
	{
		C1510_LookRoleResp = 1510,
		C1511_LookShapeShiftingResp = 1511,
		C1512_LookPartnerResp = 1512,
		C1513_LookAnqiResp = 1513,
		C1514_LookImmortalResp = 1514,
	}
}
