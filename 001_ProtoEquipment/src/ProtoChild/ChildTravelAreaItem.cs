/*
 * Defines a protobuf-net message with a name, childLevel, id, x and y under tags 1 to 5. Each int
 * is a TwosComplement varint left out when zero. An item that has only a name set therefore
 * serializes as tag byte 0x0A, the name's UTF-8 byte length, then its bytes.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildTravelAreaItem")]
	public class ChildTravelAreaItem : global::ProtoBuf.IExtensible
	{
		public ChildTravelAreaItem() {}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _childLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"childLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int childLevel
		{
			get { return _childLevel; }
			set { _childLevel = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _x;
		/// <summary>
		/// x and y are signed ints with no range check. A negative value such as -5 is written as
		/// ten varint bytes under TwosComplement, not in the shorter ZigZag form.
		/// </summary>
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
