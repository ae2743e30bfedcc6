/*
 * Notification carrying only a repeated list of RewardDataItem entries under tag 1. An empty list
 * encodes as an empty message, and decoding appends each incoming item to the readonly list in
 * arrival order.
 */
using System;
using System.Collections.Generic;
namespace ProtoReward
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1010_RewardFunctionNotifyMessage")]
	public class C1010_RewardFunctionNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1010_RewardFunctionNotifyMessage() {}

		private readonly global::System.Collections.Generic.List<RewardDataItem> _items = new global::System.Collections.Generic.List<RewardDataItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RewardDataItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
