/*
 * Replies with counters, text, a PanelNewItem and two lists under tags 1 to 9. Ints are varints,
 * while strings and nested items are length-delimited. Both lists exist from construction and are
 * filled in place, while panelItem stays null when it is absent.
 */
namespace ProtoClimb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1646_ClimbNewPanelRespMessage")]
	public class C1646_ClimbNewPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1646_ClimbNewPanelRespMessage() {}

		/// <summary>
		/// Each tip is written as its own tag-1 entry in list order, and an empty list writes
		/// nothing. With no setter, decoded tips are appended to this list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _bossTips = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(1, Name=@"bossTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> bossTips
		{
			get { return _bossTips; }
		}

		/// <summary>
		/// enterCount and maxEnterCount are separate varints, and a value of 0 in either is not
		/// written.
		/// </summary>
		private int _enterCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enterCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enterCount
		{
			get { return _enterCount; }
			set { _enterCount = value; }
		}

		/// <summary>
		/// Tag 3 gives key byte 0x18, so an id of 7 is sent as 0x18 0x07.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _maxEnterCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxEnterCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxEnterCount
		{
			get { return _maxEnterCount; }
			set { _maxEnterCount = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Holds a PanelNewItem, not the PanelItem used by C0260_ClimbPanelRespMessage, so the two
		/// replies have different panel types.
		/// </summary>
		private global::ProtoClimb.PanelNewItem _panelItem = default(global::ProtoClimb.PanelNewItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"panelItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoClimb.PanelNewItem panelItem
		{
			get { return _panelItem; }
			set { _panelItem = value; }
		}

		/// <summary>
		/// A remainDay of 0 is omitted, and a negative value takes ten bytes under TwosComplement.
		/// </summary>
		private int _remainDay;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"remainDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainDay
		{
			get { return _remainDay; }
			set { _remainDay = value; }
		}

		/// <summary>
		/// Appended to through the getter like bossTips. Each RewardItem is a separate tag-8
		/// length-delimited entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoClimb.RewardItem> _rewardItems = new global::System.Collections.Generic.List<global::ProtoClimb.RewardItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"rewardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoClimb.RewardItem> rewardItems
		{
			get { return _rewardItems; }
		}

		/// <summary>
		/// Tag 9 gives key byte 0x48.
		/// </summary>
		private int _shopId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
