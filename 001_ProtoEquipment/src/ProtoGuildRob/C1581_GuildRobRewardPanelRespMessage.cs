/*
 * Returns only a list of GuildRobRewardItem entries, at field 1, as a protobuf-net contract.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1581_GuildRobRewardPanelRespMessage")]
	public class C1581_GuildRobRewardPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1581_GuildRobRewardPanelRespMessage() {}

		/// <summary>
		/// Readonly list, filled by Add or by the deserializer, which appends. An empty list
		/// serializes to an empty body.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRewardItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRewardItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
