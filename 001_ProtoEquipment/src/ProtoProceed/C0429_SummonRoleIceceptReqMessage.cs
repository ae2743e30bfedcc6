/*
 * Holds a single iceceptId integer as protobuf-net field 1. The extension object keeps unknown
 * fields read with it.
 */
using System;
using System.Collections.Generic;
namespace ProtoProceed
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0429_SummonRoleIceceptReqMessage")]
	public class C0429_SummonRoleIceceptReqMessage : global::ProtoBuf.IExtensible
	{
		public C0429_SummonRoleIceceptReqMessage() {}

		private int _iceceptId = default(int);
		/// <summary>
		/// It is a varint with key byte 0x08, so an id of 200 goes out as 08 C8 01. A value of 0
		/// matches the default and is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iceceptId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iceceptId
		{
			get { return _iceceptId; }
			set { _iceceptId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
