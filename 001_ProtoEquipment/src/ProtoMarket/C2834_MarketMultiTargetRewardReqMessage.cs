/*
 * Request naming a market id and a condition value as varint fields 1 and 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2834_MarketMultiTargetRewardReqMessage")]
	public class C2834_MarketMultiTargetRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C2834_MarketMultiTargetRewardReqMessage() {}

		private int _marketId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marketId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marketId
		{
			get { return _marketId; }
			set { _marketId = value; }
		}
		/// <summary>
		/// Here the condition is sent as a value rather than an id, as the goal reward request
		/// does. 0 equals the DefaultValue and is not written, so a condValue of 0 reads the same
		/// as no field.
		/// </summary>
		private int _condValue = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"condValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condValue
		{
			get { return _condValue; }
			set { _condValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
