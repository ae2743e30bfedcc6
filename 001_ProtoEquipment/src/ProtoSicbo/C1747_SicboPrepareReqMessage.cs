/*
 * Request message carrying a single int, betId, as protobuf field 1. Unknown fields read into it
 * are kept through the IExtensible extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoSicbo
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1747_SicboPrepareReqMessage")]
	public class C1747_SicboPrepareReqMessage : global::ProtoBuf.IExtensible
	{
		public C1747_SicboPrepareReqMessage() {}

		private int _betId = default(int);
		/// <summary>
		/// A betId of 0 equals the DefaultValue, so protobuf-net writes nothing for it, and the
		/// receiver cannot tell 0 from an unset field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"betId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int betId
		{
			get { return _betId; }
			set { _betId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
