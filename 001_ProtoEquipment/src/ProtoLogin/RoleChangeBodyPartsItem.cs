/*
 * Holds a bool and an int as protobuf fields 1 and 2, and each is left off the wire while it
 * equals its default.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleChangeBodyPartsItem")]
	public class RoleChangeBodyPartsItem : global::ProtoBuf.IExtensible
	{
		public RoleChangeBodyPartsItem() {}

		private bool _open;
		/// <summary>
		/// Only true is written, as the tag byte followed by a single 1 byte; false matches the
		/// DefaultValue, so it is skipped and reads back as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
