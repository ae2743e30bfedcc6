/*
 * Carries a repeated list of SpriteRelationItem entries under tag 1. On deserialize, protobuf-net
 * fills the readonly list in place, adding one element per item found on the wire. An empty list
 * writes no bytes at all.
 */
namespace ProtoAttri
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0404_SpriteRelationNotifyMessage")]
	public class C0404_SpriteRelationNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0404_SpriteRelationNotifyMessage() {}

		/// <summary>
		/// The list is created once and never replaced, so callers add to it rather than assign it.
		/// It is non-null even when the message carried no items.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoAttri.SpriteRelationItem> _item = new global::System.Collections.Generic.List<global::ProtoAttri.SpriteRelationItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAttri.SpriteRelationItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
