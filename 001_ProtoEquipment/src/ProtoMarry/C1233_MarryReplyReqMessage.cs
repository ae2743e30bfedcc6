/*
 * Holds a protobuf-net message of a bool agree and two ints, roleId and ringId, as fields 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1233_MarryReplyReqMessage")]
	public class C1233_MarryReplyReqMessage : global::ProtoBuf.IExtensible
	{
		public C1233_MarryReplyReqMessage() {}

		/// <summary>
		/// false is the default and is not written, so a message with agree false and both ids at 0
		/// serializes to zero bytes.
		/// </summary>
		private bool _agree = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"agree", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool agree
		{
			get { return _agree; }
			set { _agree = value; }
		}
		/// <summary>
		/// A roleId of 300 writes tag 0x10 then 0xAC 0x02, and ringId follows under tag 0x18.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _ringId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ringId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ringId
		{
			get { return _ringId; }
			set { _ringId = value; }
		}

		/// <summary>
		/// Unknown fields found on read are stored here and written back out on write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
