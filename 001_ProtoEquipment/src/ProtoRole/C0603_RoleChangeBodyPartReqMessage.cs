/*
 * Request contract with an optional int at tag 1 and an optional bool at tag 2, both read and
 * written by protobuf-net through the public properties. Zero and false equal the declared
 * defaults and are left off the wire, so a request holding only defaults encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0603_RoleChangeBodyPartReqMessage")]
	public class C0603_RoleChangeBodyPartReqMessage : global::ProtoBuf.IExtensible
	{
		public C0603_RoleChangeBodyPartReqMessage() {}

		private int _type = default(int);
		/// <summary>
		/// Varint at tag 1: type = 3 encodes as 08 03, but a negative value such as -1 is
		/// sign-extended and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private bool _open = default(bool);
		/// <summary>
		/// Bool is a varint 0 or 1 at tag 2; open = true encodes as 10 01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Hands protobuf-net the lazily created store for unknown tags; while createIfMissing is
		/// false it returns whatever is already held, possibly null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
