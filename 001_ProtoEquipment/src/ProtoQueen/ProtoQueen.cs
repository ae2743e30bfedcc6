namespace ProtoQueen
{
	/// <summary>Command numbers of this namespace's messages, as the dispatch code reads them.</summary>
	public enum ProtoQueen
	{
		C0940_QueenDataNotifyMessage = 940,
		C0941_QueenDataRespMessage = 941,
		C0942_QueenFeelRespMessage = 942,
		C0943_QueenGiftRespMessage = 943
	}
}
