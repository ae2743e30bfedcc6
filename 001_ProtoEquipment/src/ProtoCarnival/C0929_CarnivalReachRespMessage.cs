/*
 * Reply holding a repeated list of CarnivalReachItem at tag 1 and nothing else; the class named
 * C0929_CarnivalReachReqMessage shares its number.
 */
namespace ProtoCarnival
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0929_CarnivalReachRespMessage")]
	public class C0929_CarnivalReachRespMessage : global::ProtoBuf.IExtensible
	{
		public C0929_CarnivalReachRespMessage() {}

		/// <summary>
		/// The list is readonly and created up front, so it is empty rather than null when the
		/// reply has no entries, and decoding adds to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCarnival.CarnivalReachItem> _items = new global::System.Collections.Generic.List<global::ProtoCarnival.CarnivalReachItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCarnival.CarnivalReachItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
