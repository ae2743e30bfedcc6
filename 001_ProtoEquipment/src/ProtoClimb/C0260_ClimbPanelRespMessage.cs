/*
 * Replies with an id, a PanelItem, a list of RewardItem entries, a RightItem and a shopId under
 * tags 1 to 5. Ints travel as varints and nested items as length-delimited messages. An absent
 * nested item reads as null, and an absent list reads as empty, not null.
 */
namespace ProtoClimb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0260_ClimbPanelRespMessage")]
	public class C0260_ClimbPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0260_ClimbPanelRespMessage() {}

		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Stays null until it is set or decoded, so callers check it before reading its members.
		/// </summary>
		private global::ProtoClimb.PanelItem _panelItem = default(global::ProtoClimb.PanelItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"panelItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoClimb.PanelItem panelItem
		{
			get { return _panelItem; }
			set { _panelItem = value; }
		}

		/// <summary>
		/// A read-only reference that protobuf-net fills through the getter. Each RewardItem is its
		/// own tag-3 entry, and the order on the wire is the list order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoClimb.RewardItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoClimb.RewardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoClimb.RewardItem> rewardItems
		{
			get { return _rewardItems; }
		}

		private global::ProtoClimb.RightItem _rightItem = default(global::ProtoClimb.RightItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rightItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoClimb.RightItem rightItem
		{
			get { return _rightItem; }
			set { _rightItem = value; }
		}

		private int _shopId;
		/// <summary>
		/// Tag 5 gives key byte 0x28, and a value of 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
