/*
 * Response carrying the training panel state: integers for level, star, counts and needed role
 * level, a list of attribute entries, an optional goods item and a success flag. Each scalar sits
 * in a private field behind a get/set property tagged with its field number. Every field is
 * optional on the wire, so values equal to their defaults are not written and read back as those
 * defaults.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0750_MountTrainPanelRespMessage")]
	public class C0750_MountTrainPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0750_MountTrainPanelRespMessage() {}

		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// The list is created once and exposed without a setter, so deserialization appends
		/// entries to it. Reusing one instance for a second read adds to the old entries rather
		/// than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> _attrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> attrItems
		{
			get { return _attrItems; }
		}
		private int _star = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
		private int _curNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}
		private int _maxNum = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}
		private int _singleExp = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"singleExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int singleExp
		{
			get { return _singleExp; }
			set { _singleExp = value; }
		}
		private int _needRoleLevel = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"needRoleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int needRoleLevel
		{
			get { return _needRoleLevel; }
			set { _needRoleLevel = value; }
		}
		/// <summary>
		/// Stays null unless it is set or present on the wire. Null is the declared default and is
		/// not written, so readers check for null before using it.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _goodsItem = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// With false as the default, false is not written, so a missing field and a false result
		/// read the same.
		/// </summary>
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private int _trainGoodsNum = default(int);
		/// <summary>
		/// Field 10 uses plain varint encoding: a count from 0 to 127 takes one value byte, while a
		/// negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"trainGoodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trainGoodsNum
		{
			get { return _trainGoodsNum; }
			set { _trainGoodsNum = value; }
		}

		/// <summary>
		/// Holds fields the contract does not declare so they survive a read followed by a write.
		/// GetExtensionObject creates it on demand only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
