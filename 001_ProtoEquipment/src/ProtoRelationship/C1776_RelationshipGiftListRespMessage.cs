/*
 * Response contract carrying one repeated list of RelationshipGiftItem messages under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRelationship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1776_RelationshipGiftListRespMessage")]
	public class C1776_RelationshipGiftListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1776_RelationshipGiftListRespMessage() {}

		/// <summary>
		/// The get-only list starts empty and is never null. Each gift on the wire adds one entry
		/// in the order it arrives, and an empty list writes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RelationshipGiftItem> _giftList = new global::System.Collections.Generic.List<RelationshipGiftItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"giftList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RelationshipGiftItem> giftList
		{
			get { return _giftList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
