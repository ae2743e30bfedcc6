/*
 * Message of 11 optional fields on tags 1 to 11, in alphabetical order. There are scalar ints and
 * strings, a repeated qualifiedItems list, and three nested messages: starItem, upgradeItem and
 * washingItem. protobuf-net writes each nested message only when it is set, and skips scalars that
 * equal their declared defaults. This type is embedded in C1360, C1361 and C1363, so adding or
 * renumbering a tag here changes the layout that all three carry.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmortalItem")]
	public class ImmortalItem : global::ProtoBuf.IExtensible
	{
		public ImmortalItem() {}

		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// id is an int and instanceId on tag 3 is a string; they are separate fields with
		/// different encodings.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private string _instanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		/// <summary>
		/// mana is an unchecked int on tag 4; the value 0 is the default and is not written.
		/// </summary>
		private int _mana;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mana", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mana
		{
			get { return _mana; }
			set { _mana = value; }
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
		/// Readonly and never null; protobuf-net appends entries in wire order, and reading into a
		/// populated instance adds to the existing entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalQualifiedItem> _qualifiedItems = new global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalQualifiedItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"qualifiedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalQualifiedItem> qualifiedItems
		{
			get { return _qualifiedItems; }
		}

		private int _specialType;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"specialType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialType
		{
			get { return _specialType; }
			set { _specialType = value; }
		}

		/// <summary>
		/// starItem, upgradeItem and washingItem carry no DefaultValue attribute because defaults
		/// do not apply to nested messages; each starts at default(...) and stays there when its
		/// tag is absent.
		/// </summary>
		private global::ProtoImmortal.ImmortalStarDataItem _starItem = default(global::ProtoImmortal.ImmortalStarDataItem);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"starItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoImmortal.ImmortalStarDataItem starItem
		{
			get { return _starItem; }
			set { _starItem = value; }
		}

		/// <summary>
		/// state is a plain int with no enum type attached, so any value, including ones not listed
		/// elsewhere, round-trips unchanged.
		/// </summary>
		private int _state;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// This is the same ImmortalUpgradeItem type that C1362_ImmortalUpgradeRespMessage carries
		/// on tag 5.
		/// </summary>
		private global::ProtoImmortal.ImmortalUpgradeItem _upgradeItem = default(global::ProtoImmortal.ImmortalUpgradeItem);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoImmortal.ImmortalUpgradeItem upgradeItem
		{
			get { return _upgradeItem; }
			set { _upgradeItem = value; }
		}

		private global::ProtoImmortal.WashingItem _washingItem = default(global::ProtoImmortal.WashingItem);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"washingItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoImmortal.WashingItem washingItem
		{
			get { return _washingItem; }
			set { _washingItem = value; }
		}

		/// <summary>
		/// Keeps fields with unknown tags, so they survive when an item is read from one message
		/// and written into another.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
