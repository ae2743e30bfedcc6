/*
 * Nested contract for a boss entry: two strings (desc, npcName) and three ints (headResId, x, y),
 * numbered 1 to 5. Every member is optional and carries a DefaultValue matching its initializer,
 * so protobuf-net writes only the members that differ from empty or zero.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRobBossItem")]
	public class GuildRobBossItem : global::ProtoBuf.IExtensible
	{
		public GuildRobBossItem() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _headResId;
		/// <summary>
		/// TwosComplement means a plain varint. For example, headResId 150 is written as tag 0x10
		/// followed by bytes 0x96 0x01, while any negative value costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headResId
		{
			get { return _headResId; }
			set { _headResId = value; }
		}

		private string _npcName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcName
		{
			get { return _npcName; }
			set { _npcName = value; }
		}

		/// <summary>
		/// x and y are independent ints, and a zero coordinate looks the same on the wire as one
		/// that was never set.
		/// </summary>
		private int _x;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}

		private int _y;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
