namespace ProtoQuickBuy
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoQuickBuy
	{
		C0161_QuickBuyConfirmOptionsNotify = 161
	}
}
