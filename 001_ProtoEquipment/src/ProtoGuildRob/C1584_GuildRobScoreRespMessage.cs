/*
 * Response contract pairing a repeated list of GuildRobRankItem entries at field 1 with an
 * optional scoreDesc string at field 2. Each list element is written as its own length-delimited
 * field-1 record in list order, so receivers see entries in the order the sender added them.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1584_GuildRobScoreRespMessage")]
	public class C1584_GuildRobScoreRespMessage : global::ProtoBuf.IExtensible
	{
		public C1584_GuildRobScoreRespMessage() {}

		/// <summary>
		/// The list is readonly and get-only, so protobuf-net fills this same list on read;
		/// deserializing into a reused instance appends rather than replaces.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRankItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildRob.GuildRobRankItem> items
		{
			get { return _items; }
		}

		private string _scoreDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"scoreDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string scoreDesc
		{
			get { return _scoreDesc; }
			set { _scoreDesc = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
