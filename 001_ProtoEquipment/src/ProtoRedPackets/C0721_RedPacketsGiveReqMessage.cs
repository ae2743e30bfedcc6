/*
 * Request contract with two varint-encoded integer fields, under tags 1 and 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0721_RedPacketsGiveReqMessage")]
	public class C0721_RedPacketsGiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C0721_RedPacketsGiveReqMessage() {}

		/// <summary>
		/// TwosComplement means a plain varint: 300 encodes as two bytes, but any negative value
		/// takes ten bytes because it is sign-extended to 64 bits. Zero equals the declared default
		/// and is not written, so the receiver cannot tell zero from a missing field.
		/// </summary>
		private int _indexId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}
		private int _selectType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selectType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectType
		{
			get { return _selectType; }
			set { _selectType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
