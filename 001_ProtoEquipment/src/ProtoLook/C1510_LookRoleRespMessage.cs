/*
 * Describes one role in a reply as seventeen protobuf fields numbered in the alphabetical order of
 * their names. Scalars are varint ints or strings that are skipped while they equal their
 * defaults. Repeated fields are getter-only lists that deserialization appends into, and
 * anqiDataItem and lookGodWeaponItem are embedded as length-delimited sub-messages. Unknown fields
 * read from the wire are kept by the extension store and written back on reserialization.
 */
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1510_LookRoleRespMessage")]
	public class C1510_LookRoleRespMessage : global::ProtoBuf.IExtensible
	{
		public C1510_LookRoleRespMessage() {}

		/// <summary>
		/// Starts at its type's default and has no DefaultValue attribute; once set, the nested
		/// message is written under field 1 as a length prefix followed by its own fields.
		/// </summary>
		private global::ProtoAnqi.AnqiDataItem _anqiDataItem = default(global::ProtoAnqi.AnqiDataItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anqiDataItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoAnqi.AnqiDataItem anqiDataItem
		{
			get { return _anqiDataItem; }
			set { _anqiDataItem = value; }
		}

		/// <summary>
		/// Because the score is a varint, a value of 100000 costs three bytes after the tag, while
		/// any negative score costs ten.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private int _bipResId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bipResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipResId
		{
			get { return _bipResId; }
			set { _bipResId = value; }
		}

		private int _careerType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"careerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int careerType
		{
			get { return _careerType; }
			set { _careerType = value; }
		}

		/// <summary>
		/// The list is readonly and getter-only, so callers add to the existing list instead of
		/// replacing it, and a reader merges incoming entries into it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _equipItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"equipItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> equipItems
		{
			get { return _equipItems; }
		}

		/// <summary>
		/// Uses the same element type as equipItems but is a separate repeated field 6, so entries
		/// in one list never land in the other on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _goldBodyEquipItems = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"goldBodyEquipItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> goldBodyEquipItems
		{
			get { return _goldBodyEquipItems; }
		}

		/// <summary>
		/// Holds repeated IntPairItem messages; each pair goes out as its own length-delimited
		/// entry tagged 7, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.IntPairItem> _goldBodyPosAttriRate = new global::System.Collections.Generic.List<global::ProtoCommon.IntPairItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"goldBodyPosAttriRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.IntPairItem> goldBodyPosAttriRate
		{
			get { return _goldBodyPosAttriRate; }
		}

		private int _headIcon;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		/// <summary>
		/// Holds repeated strings under field 9, written in list order, and a reader appends them
		/// back in that same order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _infos = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(9, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> infos
		{
			get { return _infos; }
		}

		/// <summary>
		/// The spelling of the property stays as it is, because the wire matches field 10 by number
		/// while the Name string is what appears in the contract's schema.
		/// </summary>
		private string _largetHeadIconURL = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"largetHeadIconURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string largetHeadIconURL
		{
			get { return _largetHeadIconURL; }
			set { _largetHeadIconURL = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoLook.EquipmentLightDetailsItem> _lightDetailsItems = new global::System.Collections.Generic.List<global::ProtoLook.EquipmentLightDetailsItem>();
		[global::ProtoBuf.ProtoMember(12, Name=@"lightDetailsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoLook.EquipmentLightDetailsItem> lightDetailsItems
		{
			get { return _lightDetailsItems; }
		}

		/// <summary>
		/// Holds a nested LookGodWeaponItem message under field 13; it has no DefaultValue
		/// attribute, so it stays at its type's default until assigned.
		/// </summary>
		private global::ProtoLook.LookGodWeaponItem _lookGodWeaponItem = default(global::ProtoLook.LookGodWeaponItem);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"lookGodWeaponItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoLook.LookGodWeaponItem lookGodWeaponItem
		{
			get { return _lookGodWeaponItem; }
			set { _lookGodWeaponItem = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _roleOutwardItems = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(15, Name=@"roleOutwardItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> roleOutwardItems
		{
			get { return _roleOutwardItems; }
		}

		/// <summary>
		/// Fields 16 and 17 need a two-byte tag because one-byte tags cover only fields 1 to 15, so
		/// targetId 300 costs four bytes: two for the tag and two for the varint.
		/// </summary>
		private int _targetId;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"targetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetId
		{
			get { return _targetId; }
			set { _targetId = value; }
		}

		private int _vipLevel;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this class does not declare, so a reply from a newer contract
		/// survives a read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
