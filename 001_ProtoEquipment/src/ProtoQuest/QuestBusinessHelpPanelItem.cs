/*
 * A protobuf-net message forming one entry of the help panel list. It holds a nested goods item, a
 * gold amount, two strings, a nested reward item, a quest id and a role id under tags 1 to 7.
 * Every field is optional: nulls, zeros and empty strings are omitted when writing and come back
 * as those same defaults when reading.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestBusinessHelpPanelItem")]
	public class QuestBusinessHelpPanelItem : global::ProtoBuf.IExtensible
	{
		public QuestBusinessHelpPanelItem() {}

		/// <summary>
		/// This is null until it is set or decoded from tag 1, as is the reward item at tag 5, so
		/// consumers must check both nested items for null.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _goodsItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// A gold amount of 300 is sent as key byte 16, then the varint bytes 0xAC 0x02; a negative
		/// amount would take ten bytes under TwosComplement.
		/// </summary>
		private int _gold = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}
		/// <summary>
		/// Both name strings start as empty rather than null, and each is written as
		/// length-prefixed UTF-8 only when it is non-empty.
		/// </summary>
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		private string _roleGuildName = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleGuildName
		{
			get { return _roleGuildName; }
			set { _roleGuildName = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _rewardItem;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem rewardItem
		{
			get { return _rewardItem; }
			set { _rewardItem = value; }
		}
		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
