/*
 * Purchase request that names one gift by id under tag 1. A gift id of zero is left off the wire,
 * so the receiver reads back zero whether the id was zero or never set.
 */
using System;
using System.Collections.Generic;
namespace ProtoRecommend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0996_RecommendBuyReqMessage")]
	public class C0996_RecommendBuyReqMessage : global::ProtoBuf.IExtensible
	{
		public C0996_RecommendBuyReqMessage() {}

		private int _giftId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giftId
		{
			get { return _giftId; }
			set { _giftId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
