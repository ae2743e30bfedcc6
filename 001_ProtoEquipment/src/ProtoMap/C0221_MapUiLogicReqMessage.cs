/*
 * Request message with a single int field, type, at tag 1. A type of zero counts as the default
 * and is not written to the stream.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0221_MapUiLogicReqMessage")]
	public class C0221_MapUiLogicReqMessage : global::ProtoBuf.IExtensible
	{
		public C0221_MapUiLogicReqMessage() {}

		private int _type = default(int);
		/// <summary>
		/// TwosComplement encodes the int as a plain varint, so a negative type costs ten bytes on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
