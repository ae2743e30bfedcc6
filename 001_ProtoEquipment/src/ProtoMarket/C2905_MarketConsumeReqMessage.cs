/*
 * Request pairing a marketId with an int requestCode; both are varint fields that are left off the
 * wire when zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2905_MarketConsumeReqMessage")]
	public class C2905_MarketConsumeReqMessage : global::ProtoBuf.IExtensible
	{
		public C2905_MarketConsumeReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// Declared as a plain int, unlike the ChargeRequestCodeItem message in
		/// C2900_NewestDetailRespMessage; negative values encode as ten-byte varints under
		/// TwosComplement.
		/// </summary>
		private int _requestCode = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"requestCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int requestCode
		{
			get { return _requestCode; }
			set { _requestCode = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
