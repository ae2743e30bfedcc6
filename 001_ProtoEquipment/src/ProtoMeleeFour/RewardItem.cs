/*
 * Pairs a rank label with one reward entry: rank is a string at tag 1, and item is a nested
 * ProtoGoodsCommon.TokenAndGoodsItem at tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RewardItem")]
	public class RewardItem : global::ProtoBuf.IExtensible
	{
		public RewardItem() {}

		private string _rank = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// Left null when tag 2 is absent. A row with no reward decodes with item set to null, so
		/// callers must check it before reading the reward.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _item;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
