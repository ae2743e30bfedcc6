/*
 * Holds a protobuf-net message of four fields numbered 1 to 4: condValue, a nested
 * ProtoGoodsCommon.TokenAndGoodsItem named item, rewardState and id. Ints equal to 0 are omitted
 * on write. item is omitted when null and remains null when absent on read.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReachRewardItem")]
	public class ReachRewardItem : global::ProtoBuf.IExtensible
	{
		public ReachRewardItem() {}

		private int _condValue = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condValue
		{
			get { return _condValue; }
			set { _condValue = value; }
		}
		/// <summary>
		/// Null by default, so read code must expect null when field 2 was not sent.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _item;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		private int _rewardState = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardState
		{
			get { return _rewardState; }
			set { _rewardState = value; }
		}
		/// <summary>
		/// Field numbers, not member names or declaration order, identify values on the wire, so
		/// renumbering id or any other member breaks reading of data written before.
		/// </summary>
		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
