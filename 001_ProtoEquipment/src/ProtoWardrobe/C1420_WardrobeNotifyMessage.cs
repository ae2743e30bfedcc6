/*
 * Wardrobe notification, command 1420 in the ProtoWardrobe enum. It carries an optional nested
 * upgrade record at tag 1, a total battle score at tag 2, a repeated list of wardrobe entries at
 * tag 3 and an upgrade level cap at tag 4. Tags 1 and 2 have the same numbers and types as in
 * C1421_WardrobeUpgradeRespMessage.
 */
using System;
using System.Collections.Generic;
namespace ProtoWardrobe
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1420_WardrobeNotifyMessage")]
	public class C1420_WardrobeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1420_WardrobeNotifyMessage() {}

		/// <summary>
		/// Stays null when tag 1 was not on the wire, so readers must check it before use.
		/// </summary>
		private WardrobeUpgradeItem _upgradeItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public WardrobeUpgradeItem upgradeItem
		{
			get { return _upgradeItem; }
			set { _upgradeItem = value; }
		}
		private int _sumBattleScore = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sumBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sumBattleScore
		{
			get { return _sumBattleScore; }
			set { _sumBattleScore = value; }
		}
		/// <summary>
		/// Read-only and created with the object, so the deserializer appends each tag 3 entry to
		/// it in wire order. Merging into an existing instance adds to the entries already there.
		/// An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<WardrobeInfoItem> _wardrobeItems = new global::System.Collections.Generic.List<WardrobeInfoItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"wardrobeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WardrobeInfoItem> wardrobeItems
		{
			get { return _wardrobeItems; }
		}
		private int _upgradeMaxLevel = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"upgradeMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeMaxLevel
		{
			get { return _upgradeMaxLevel; }
			set { _upgradeMaxLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
