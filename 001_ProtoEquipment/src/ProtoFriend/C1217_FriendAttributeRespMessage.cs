/*
 * Response whose only content is a repeated list of AttriTypeValueWithChangedItem from the
 * ProtoCommon namespace, tag 1.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1217_FriendAttributeRespMessage")]
	public class C1217_FriendAttributeRespMessage : global::ProtoBuf.IExtensible
	{
		public C1217_FriendAttributeRespMessage() {}

		/// <summary>
		/// Getter-only readonly list: deserialization adds elements into this instance, so a
		/// response always has a non-null, possibly empty, items list, in the order the elements
		/// arrived.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueWithChangedItem> _items = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueWithChangedItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueWithChangedItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
