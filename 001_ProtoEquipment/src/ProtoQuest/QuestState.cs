namespace ProtoQuest
{
	[global::ProtoBuf.ProtoContract(Name=@"QuestState")]
	public enum QuestState
	{
		DELIVER_OVERTIME = 0,
		COMPLETED = 1,
		ACCEPT = 2,
		NOT_BEGIN = 3,
		CanAccepted = 4,
		Accepted = 5,
		Deliver = 6,
		Failed = 7
	}
}
