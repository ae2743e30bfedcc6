/*
 * Describes one condition of a role's quest as a protobuf-net message. It nests messages from
 * other namespaces: target points, a goods item, a flying-mount shape item, other data and a list
 * of selectable options. Scalar fields carry two counts, a description, a condition type and a
 * guard NPC id held as text. Both lists are created once and exposed only through getters, so
 * callers fill or clear them in place and deserialization adds into them.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleQuestConditionItem")]
	public class RoleQuestConditionItem : global::ProtoBuf.IExtensible
	{
		public RoleQuestConditionItem() {}

		/// <summary>
		/// This is a repeated field: each point is written as its own tag-1 entry, and an empty
		/// list writes nothing. Merging bytes into an object that already holds points adds to the
		/// existing entries rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.PointItem> _targetPointItems = new global::System.Collections.Generic.List<ProtoCommon.PointItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"targetPointItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.PointItem> targetPointItems
		{
			get { return _targetPointItems; }
		}
		private ProtoGoodsCommon.GoodsLiteItem _goodsItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// condNum and curCondNum travel as independent fields. Nothing in this class compares them
		/// or keeps the current count within the target.
		/// </summary>
		private int _condNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"condNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condNum
		{
			get { return _condNum; }
			set { _condNum = value; }
		}
		private int _curCondNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curCondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curCondNum
		{
			get { return _curCondNum; }
			set { _curCondNum = value; }
		}
		private string _condDes = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"condDes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condDes
		{
			get { return _condDes; }
			set { _condDes = value; }
		}
		private int _value = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			// Inside this setter, value is the implicit setter parameter, not the property. The
			// line therefore stores the incoming number and does not call itself.
			set { _value = value; }
		}
		private OtherItem _otherItem;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"otherItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public OtherItem otherItem
		{
			get { return _otherItem; }
			set { _otherItem = value; }
		}
		private ProtoCommon.ShapeItem _flyMountItem;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"flyMountItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem flyMountItem
		{
			get { return _flyMountItem; }
			set { _flyMountItem = value; }
		}
		private int _condType = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"condType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condType
		{
			get { return _condType; }
			set { _condType = value; }
		}
		/// <summary>
		/// Carries the guard NPC id as text, unlike the integer ids in these messages. It defaults
		/// to the empty string and is not written while empty.
		/// </summary>
		private string _guardNpcId = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"guardNpcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guardNpcId
		{
			get { return _guardNpcId; }
			set { _guardNpcId = value; }
		}
		/// <summary>
		/// Repeated tag 11 holding QuestSelectItem entries. Like targetPointItems it has no setter,
		/// so an empty list writes nothing and reading adds entries in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<QuestSelectItem> _selectItems = new global::System.Collections.Generic.List<QuestSelectItem>();
		[global::ProtoBuf.ProtoMember(11, Name=@"selectItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<QuestSelectItem> selectItems
		{
			get { return _selectItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
