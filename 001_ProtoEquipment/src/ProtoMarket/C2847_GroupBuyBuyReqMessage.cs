/*
 * Carries three optional integers, marketId, couponNum and buyTimes, as protobuf tags 1 to 3, with
 * no other logic.
 */
using System;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2847_GroupBuyBuyReqMessage")]
	public class C2847_GroupBuyBuyReqMessage : global::ProtoBuf.IExtensible
	{
		public C2847_GroupBuyBuyReqMessage() {}
		
		/// <summary>
		/// Each int here uses varint encoding and is left out when 0, so a request with every field
		/// at 0 serializes to zero bytes and reads back the same.
		/// </summary>
		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}

		private int _couponNum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"couponNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int couponNum
		{
			get { return _couponNum; }
			set { _couponNum = value; }
		}

		/// <summary>
		/// A receiver reads an omitted buyTimes as 0.
		/// </summary>
		private int _buyTimes = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buyTimes
		{
			get { return _buyTimes; }
			set { _buyTimes = value; }
		}
		/// <summary>
		/// Keeps unrecognized tags so that a round trip through this class does not lose them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
