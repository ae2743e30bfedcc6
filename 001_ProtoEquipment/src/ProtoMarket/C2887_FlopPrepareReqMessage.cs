/*
 * Sends a marketId at field 1 and an int opType at field 2, both as varints. opType has no enum in
 * this type, so any int passes through unchecked. With both values at 0 the message serializes to
 * no bytes, because defaults are skipped.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2887_FlopPrepareReqMessage")]
	public class C2887_FlopPrepareReqMessage : global::ProtoBuf.IExtensible
	{
		public C2887_FlopPrepareReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// Writing an opType of 2 gives the bytes 0x10 0x02.
		/// </summary>
		private int _opType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"opType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int opType
		{
			get { return _opType; }
			set { _opType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
