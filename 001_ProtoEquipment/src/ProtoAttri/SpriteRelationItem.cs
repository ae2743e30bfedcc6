/*
 * Describes one entry of the sprite relation list as four optional int fields at tags 1 to 4, each
 * written as a plain varint. A field left at 0 matches its DefaultValue and is skipped on write,
 * so a reader cannot tell an explicit 0 from a missing field.
 */
namespace ProtoAttri
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SpriteRelationItem")]
	public class SpriteRelationItem : global::ProtoBuf.IExtensible
	{
		public SpriteRelationItem() {}

		private int _color;
		/// <summary>
		/// TwosComplement writes the int as a plain varint: after the key byte 0x08, the value 5
		/// takes one byte, while -1 takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int color
		{
			get { return _color; }
			set { _color = value; }
		}

		private int _relation;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int relation
		{
			get { return _relation; }
			set { _relation = value; }
		}

		private int _roleType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}

		private int _spriteId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"spriteId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int spriteId
		{
			get { return _spriteId; }
			set { _spriteId = value; }
		}

		/// <summary>
		/// Holds fields with unknown tags so they survive a read and a rewrite; the object is
		/// created only when createIfMissing asks for it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
