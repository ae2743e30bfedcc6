/*
 * Response to 1638 with a gift flag, a repeated list of GoldOrderQuestItem and a float remaining
 * time, under tags 1 to 3.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1638_GoldOrderQuestPanelRespMessage")]
	public class C1638_GoldOrderQuestPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1638_GoldOrderQuestPanelRespMessage() {}

		/// <summary>
		/// Only true is written; false is the default and is also what reads back when tag 1 is
		/// absent.
		/// </summary>
		private bool _giftCanReceive;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftCanReceive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool giftCanReceive
		{
			get { return _giftCanReceive; }
			set { _giftCanReceive = value; }
		}

		/// <summary>
		/// Getter-only repeated list filled in place on decode; items already present are kept, and
		/// new ones are appended after them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderQuestItem> _items = new global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderQuestItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderQuestItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// Fixed four-byte float after key 0x1D; 0 is skipped, so an absent remainTime and a
		/// remainTime of 0 read the same.
		/// </summary>
		private float _remainTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
