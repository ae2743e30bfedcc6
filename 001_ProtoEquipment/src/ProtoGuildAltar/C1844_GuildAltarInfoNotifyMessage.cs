/*
 * Holds five optional values as a protobuf-net contract: the string npcId at field 1 and the ints
 * time, type, x and y at fields 2 to 5. The serializer creates the object through the public
 * parameterless constructor and fills each member through its property setter as the field
 * arrives. Any unknown fields read from the wire are kept in the extension object, so writing the
 * object again passes them on.
 */
namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1844_GuildAltarInfoNotifyMessage")]
	public class C1844_GuildAltarInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1844_GuildAltarInfoNotifyMessage() {}

		/// <summary>
		/// Starts as the empty string, not null. The DefaultValue is also empty, so an empty npcId
		/// is left off when writing and reads back as empty.
		/// </summary>
		private string _npcId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}

		private int _time;
		/// <summary>
		/// TwosComplement is written as a plain varint. Small non-negative values take one or two
		/// bytes, while any negative value, such as -1, takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Zero matches the DefaultValue, so x = 0 is not written and a reader cannot tell an
		/// explicit zero from a missing field. The same holds for time, type and y.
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

		/// <summary>
		/// Extensible.GetExtensionObject creates this only when createIfMissing is true. It stays
		/// null for a message that brought no unknown fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
