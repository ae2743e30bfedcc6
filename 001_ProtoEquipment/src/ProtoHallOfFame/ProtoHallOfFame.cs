namespace ProtoHallOfFame
{
	/// <summary>
	/// Command numbers of the HallOfFame messages that the dispatch code reads; each is worth the number in its name.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ProtoHallOfFame")]
	public enum ProtoHallOfFame
	{
		C0713_HallOfFameWorshipResp = 713,
		C0714_HallOfFameHistoryRankResp = 714,
		C0715_HallOfFameMyRankResp = 715,
	}
}
