/*
 * Pairs two ints as protobuf fields 1 and 2, both varint-encoded and omitted while they are zero.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ContainerSizeItem")]
	public class ContainerSizeItem : global::ProtoBuf.IExtensible
	{
		public ContainerSizeItem() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Setting size to 0 drops field 2 from the output; size 200 writes a tag byte plus two
		/// varint bytes, because a varint carries seven bits per byte and 200 exceeds 127.
		/// </summary>
		private int _size;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int size
		{
			get { return _size; }
			set { _size = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
