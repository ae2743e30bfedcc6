/*
 * Bundles a list of goods items with two integers, reactiveValue and rewardId, as protobuf fields
 * 1 to 3.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReactiveItem")]
	public class ReactiveItem : global::ProtoBuf.IExtensible
	{
		public ReactiveItem() {}

		/// <summary>
		/// items cannot be replaced, only filled; to reuse an instance for another message, a
		/// caller must Clear it first, since protobuf-net adds decoded entries to whatever the list
		/// already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _items = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> items
		{
			get { return _items; }
		}

		private int _reactiveValue;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reactiveValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reactiveValue
		{
			get { return _reactiveValue; }
			set { _reactiveValue = value; }
		}

		/// <summary>
		/// rewardId is a plain varint; an id of 0 is dropped on write, so 0 cannot be sent as a
		/// distinct id.
		/// </summary>
		private int _rewardId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardId
		{
			get { return _rewardId; }
			set { _rewardId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
