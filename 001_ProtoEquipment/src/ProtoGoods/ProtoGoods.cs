namespace ProtoGoods
{
	/// <summary>
	/// Command numbers of the Goods messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoGoods")]
	public enum ProtoGoods
	{
		C0503_GoodsOperateNotify = 503,
		C0507_GoodsBaseInfoResp = 507,
		C0510_GoodsContainInfoResp = 510,
		C0513_DeleteBatchRespMessage = 513,
		C0515_GoodsEquipmentDetailResp = 515,
		C0518_GoodsBoxNotify = 518,
		C0520_GoodsUseCoolDownTimeNotify = 520,
	}
}
