/*
 * Protobuf-net message whose only field is a repeated list of ChestItem entries at tag 1, with an
 * extension store for unknown fields.
 */
namespace ProtoChest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2370_ChestListNotifyMessage")]
	public class C2370_ChestListNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2370_ChestListNotifyMessage() {}

		/// <summary>
		/// Readonly and created up front: deserializing appends each incoming entry in order, and
		/// an empty list writes nothing and reads back as empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChest.ChestItem> _chestItems = new global::System.Collections.Generic.List<global::ProtoChest.ChestItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"chestItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChest.ChestItem> chestItems
		{
			get { return _chestItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
