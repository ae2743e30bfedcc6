/*
 * Carries a result made of a text desc, an int rank, one reward entry of
 * ProtoGoodsCommon.TokenAndGoodsItem and a repeated list of MeleeFourResultItem entries. Each
 * result item nests its own repeated role rows, so the body forms a three-level tree: message,
 * team results, then per-role rows.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1528_MeleeResultNotifyMessage")]
	public class C1528_MeleeResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1528_MeleeResultNotifyMessage() {}

		private string _desc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private int _rank = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		/// <summary>
		/// Stays null when tag 3 is absent, so readers must check goodsItem before using it. When
		/// present it is written as a nested, length-prefixed message.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// Each added MeleeFourResultItem becomes one tag-4 entry. The order in the list is the
		/// order on the wire and the order after decoding.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMeleeFour.MeleeFourResultItem> _meleeFourResultItems = new global::System.Collections.Generic.List<ProtoMeleeFour.MeleeFourResultItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"meleeFourResultItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMeleeFour.MeleeFourResultItem> meleeFourResultItems
		{
			get { return _meleeFourResultItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
