/*
 * Bundles a nested equipment message, a repeated attribute list and several scalars as seven
 * protobuf fields numbered in the alphabetical order of their names. It is embedded as field 13 of
 * C1510_LookRoleRespMessage.
 */
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LookGodWeaponItem")]
	public class LookGodWeaponItem : global::ProtoBuf.IExtensible
	{
		public LookGodWeaponItem() {}

		/// <summary>
		/// A getter-only list of GodWeaponAttrItem messages under field 1; merging into an existing
		/// instance adds to whatever the list already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponAttrItem> _attrItems = new global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponAttrItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGodWeapon.GodWeaponAttrItem> attrItems
		{
			get { return _attrItems; }
		}

		/// <summary>
		/// Starts at its type's default and carries no DefaultValue attribute; once set, the value
		/// is written as a length-delimited sub-message under field 2.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsEquipmentItem _equipmentItem = default(global::ProtoGoodsCommon.GoodsEquipmentItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"equipmentItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsEquipmentItem equipmentItem
		{
			get { return _equipmentItem; }
			set { _equipmentItem = value; }
		}

		private int _godWeaponId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"godWeaponId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int godWeaponId
		{
			get { return _godWeaponId; }
			set { _godWeaponId = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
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
		/// A quality of 0 is the default and is not written, so a reader cannot tell an unset
		/// quality from one of 0.
		/// </summary>
		private int _quality;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		/// <summary>
		/// Explicitly null, with a matching DefaultValue(null); an instance read without field 7
		/// leaves skillItem null, so code that uses it needs a null check.
		/// </summary>
		private global::ProtoGodWeapon.GodWeaponSkillItem _skillItem = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGodWeapon.GodWeaponSkillItem skillItem
		{
			get { return _skillItem; }
			set { _skillItem = value; }
		}

		/// <summary>
		/// Keeps any field numbers other than 1 to 7 found while reading, and writes them back when
		/// the object is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
