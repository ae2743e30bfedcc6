/*
 * Requests a PK type change with a single integer pkType as protobuf field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0311_PKTypeSetReqMessage")]
	public class C0311_PKTypeSetReqMessage : global::ProtoBuf.IExtensible
	{
		public C0311_PKTypeSetReqMessage() {}

		/// <summary>
		/// TwosComplement varint. A pkType of 0 equals the default and is not written, so that
		/// request body is empty.
		/// </summary>
		private int _pkType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pkType
		{
			get { return _pkType; }
			set { _pkType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
