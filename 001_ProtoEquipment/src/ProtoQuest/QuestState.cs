namespace ProtoQuest
{
	/// <summary>Values of a quest's state field, read as plain ints by the callers: the server's
	/// literals elsewhere read 2 as can accept, 3 as accepted, 1 as ready to hand in and 4 as ended.</summary>
	public static class QuestState
	{
		public const int NOT_BEGIN = 2;
		public const int CanAccepted = 2;
		public const int ACCEPT = 3;
		public const int Accepted = 3;
		public const int COMPLETED = 1;
		public const int Deliver = 1;
		public const int DELIVER_OVERTIME = 4;
		public const int Failed = 4;
	}
}
