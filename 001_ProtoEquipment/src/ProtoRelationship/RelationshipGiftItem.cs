/*
 * Pairs a repeated list of integers with an optional nested GoodsLiteItem, which protobuf-net
 * reads and writes under tags 1 and 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationshipGiftItem")]
	public class RelationshipGiftItem : global::ProtoBuf.IExtensible
	{
		public RelationshipGiftItem() {}

		/// <summary>
		/// The list is not packed, so each int is written as its own tag-1 varint (key 0x08): the
		/// list [3, 7] becomes 08 03 08 07. Decoding appends to this existing list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _notCanList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"notCanList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> notCanList
		{
			get { return _notCanList; }
		}
		/// <summary>
		/// Stays null until tag 2 arrives; a null value is skipped on write.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _goods;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
