/*
 * Request message naming a market by marketId and a level, both optional ints at tags 1 and 2. The
 * response type uses the same two tags for the same two fields, so those leading values can be
 * copied across directly.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2817_MarketFundReceiveReqMessage")]
	public class C2817_MarketFundReceiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C2817_MarketFundReceiveReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		private int _level = default(int);
		/// <summary>
		/// A level of zero is not written and reads back as zero, the same as a missing one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
