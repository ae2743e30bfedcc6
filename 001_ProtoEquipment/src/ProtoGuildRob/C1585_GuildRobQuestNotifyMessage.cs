/*
 * Notification contract combining one GuildRobBossItem at field 1 with a list of GuildRobQuestItem
 * entries at field 2. Both are nested messages, each encoded as a length-delimited record inside
 * this one.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1585_GuildRobQuestNotifyMessage")]
	public class C1585_GuildRobQuestNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1585_GuildRobQuestNotifyMessage() {}

		/// <summary>
		/// Starts as null and stays null when the sender omits field 1, so readers must check it
		/// before touching its members.
		/// </summary>
		private global::ProtoGuildRob.GuildRobBossItem _bossItem = default(global::ProtoGuildRob.GuildRobBossItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGuildRob.GuildRobBossItem bossItem
		{
			get { return _bossItem; }
			set { _bossItem = value; }
		}

		/// <summary>
		/// An empty list writes nothing, and a received message with no field-2 records leaves it
		/// empty, not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobQuestItem> _questItems = new global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobQuestItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"questItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobQuestItem> questItems
		{
			get { return _questItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
