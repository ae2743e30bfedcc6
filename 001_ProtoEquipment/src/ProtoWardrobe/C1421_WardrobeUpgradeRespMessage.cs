/*
 * Reply to the wardrobe upgrade, command 1421 in the ProtoWardrobe enum. It carries the new
 * upgrade record, the total battle score, a text message and an integer result at tags 1 to 4.
 * Tags 1 and 2 match C1420_WardrobeNotifyMessage in number and type.
 */
using System;
using System.Collections.Generic;
namespace ProtoWardrobe
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1421_WardrobeUpgradeRespMessage")]
	public class C1421_WardrobeUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1421_WardrobeUpgradeRespMessage() {}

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
		/// The empty string is the default and is not written, so an absent info and an empty one
		/// read back the same.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		/// <summary>
		/// Written as a varint. A result of 0 is skipped on the wire, and a negative value takes
		/// ten bytes.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
