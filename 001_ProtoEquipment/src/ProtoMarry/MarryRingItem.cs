/*
 * Describes a ring with an id, a list of goods, a description, an icon id and two optional nested
 * items for money and common goods data. Scalars and strings that equal their defaults are
 * omitted. Nested items are omitted when null. The goods list is never null and simply arrives
 * empty when tag 2 is absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarryRingItem")]
	public class MarryRingItem : global::ProtoBuf.IExtensible
	{
		public MarryRingItem() {}

		/// <summary>
		/// The field is named rindId both in code and as the contract name. Only tag 1 matters for
		/// binary decoding, so this spelling has no effect on the bytes.
		/// </summary>
		private int _rindId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rindId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rindId
		{
			get { return _rindId; }
			set { _rindId = value; }
		}
		/// <summary>
		/// Readonly with a getter only. Protobuf-net fills the existing list while decoding and
		/// writes one tag-2 record per element, so element order is kept as sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsBaseItem> _ringItem = new global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ringItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.GoodsBaseItem> ringItem
		{
			get { return _ringItem; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// A string rather than an int. An empty icon id equals the default and is not sent.
		/// </summary>
		private string _iconId = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		/// <summary>
		/// Defaults to null. When absent from the data it stays null, so code reading a price must
		/// check for it first.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _moneyItem;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"moneyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem moneyItem
		{
			get { return _moneyItem; }
			set { _moneyItem = value; }
		}

		/// <summary>
		/// Tag 6 follows tag 5 despite the blank line above it. Like moneyItem, it is skipped when
		/// null and read back as null.
		/// </summary>
		private ProtoGoodsCommon.GoodsCommonItem _commonItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"commonItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsCommonItem commonItem
		{
			get { return _commonItem; }
			set { _commonItem = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
