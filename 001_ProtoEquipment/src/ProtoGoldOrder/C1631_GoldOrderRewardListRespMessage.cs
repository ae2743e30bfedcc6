/*
 * Response to 1631 holding two repeated lists of GoldOrderRewardItem, goldItem under tag 1 and
 * normalItem under tag 3, with the level int between them under tag 2.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1631_GoldOrderRewardListRespMessage")]
	public class C1631_GoldOrderRewardListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1631_GoldOrderRewardListRespMessage() {}

		/// <summary>
		/// The list is created once and exposed without a setter, so protobuf-net fills it in
		/// place. Deserializing into an instance that already holds items appends to them rather
		/// than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderRewardItem> _goldItem = new global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"goldItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderRewardItem> goldItem
		{
			get { return _goldItem; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Same pattern as goldItem; an empty list writes no bytes and reads back as an empty list,
		/// never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderRewardItem> _normalItem = new global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderRewardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"normalItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderRewardItem> normalItem
		{
			get { return _normalItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
