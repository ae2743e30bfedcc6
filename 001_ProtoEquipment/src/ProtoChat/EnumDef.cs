namespace ProtoChat
{
	/// <summary>
	/// Constants of the chat protocol. MsgType holds the channel numbers that travel in
	/// channelType; they agree with ChatMessageManager.ChannelType (team 2, guild 3, world 4).
	/// </summary>
	public static class EnumDef
	{
		public static class MsgType
		{
			public const int CHANNEL_TEAM = 2;
			public const int CHANNEL_GUILD = 3;
			public const int CHANNEL_WORLD = 4;
		}

		/// <summary>
		/// The role's ChangeFlag (RoleCharacter.ChangeFlag): NONE is the untransformed state that a
		/// battle starts in (SGameStateBattle sets 0).
		/// </summary>
		public static class ChanageFlag
		{
			public const int NONE = 0;
		}
	}
}
