/*
 * Holds one integer, partnerId, as a protobuf-net message contract under field number 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0731_PartnerActiveReqMessage")]
	public class C0731_PartnerActiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C0731_PartnerActiveReqMessage() {}

		private int _partnerId = default(int);
		/// <summary>
		/// It is written as a varint with key byte 0x08, so id 5 goes out as 08 05. A value of 0
		/// matches the default and is not written, so a reader also sees 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
