namespace ProtoQuest
{
	/// <summary>Values of a quest's state field, read as plain ints by the callers.</summary>
	public static class QuestState
	{
		public const int NOT_BEGIN = 0;
		public const int CanAccepted = 0;
		public const int ACCEPT = 1;
		public const int Accepted = 1;
		public const int COMPLETED = 2;
		public const int Deliver = 2;
		public const int DELIVER_OVERTIME = 3;
		public const int Failed = 3;
	}
}
