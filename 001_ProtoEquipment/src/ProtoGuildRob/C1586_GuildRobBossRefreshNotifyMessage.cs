/*
 * Notification contract wrapping a single optional GuildRobBossItem as field 1, the same nested
 * type that C1585_GuildRobQuestNotifyMessage carries alongside its quest list.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1586_GuildRobBossRefreshNotifyMessage")]
	public class C1586_GuildRobBossRefreshNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1586_GuildRobBossRefreshNotifyMessage() {}

		/// <summary>
		/// Null by default; a message sent with bossItem unset deserializes back to null, not to an
		/// empty GuildRobBossItem.
		/// </summary>
		private global::ProtoGuildRob.GuildRobBossItem _bossItem = default(global::ProtoGuildRob.GuildRobBossItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildRob.GuildRobBossItem bossItem
		{
			get { return _bossItem; }
			set { _bossItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
