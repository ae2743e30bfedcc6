/*
 * A protobuf-net message holding one optional nested reward item under tag 1. An instance with no
 * item set serializes to zero bytes, and unknown fields read from the wire survive in the
 * extension store.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0592_QuestBusinessRewardNotifyMessage")]
	public class C0592_QuestBusinessRewardNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0592_QuestBusinessRewardNotifyMessage() {}

		/// <summary>
		/// This is null by default and stays null after decoding input that lacks tag 1, so readers
		/// must check for null before use.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _rewardItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem rewardItem
		{
			get { return _rewardItem; }
			set { _rewardItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
