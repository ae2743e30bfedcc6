/*
 * Sends two ints as a protobuf-net message, marketId at tag 1 and type at tag 2, with no logic of
 * its own.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2841_MarketTaobaoStopPlaceReqMessage")]
	public class C2841_MarketTaobaoStopPlaceReqMessage : global::ProtoBuf.IExtensible
	{
		public C2841_MarketTaobaoStopPlaceReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		private int _type = default(int);
		/// <summary>
		/// type is sent as a varint. A type of 0 cannot be told apart from an unset one, since
		/// protobuf-net omits a value equal to DefaultValue.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Keeps unknown tags from the input so they are written back out.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
