/*
 * Notification carrying only a repeated list of IntegralDataItem under tag 1. An empty list
 * serializes to an empty body and reads back as an empty, non-null list.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0684_ArenaIntegralDataNotifyMessage")]
	public class C0684_ArenaIntegralDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0684_ArenaIntegralDataNotifyMessage() {}

		/// <summary>
		/// The readonly initializer keeps integralDataItems from ever being null, even when the
		/// payload has no tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IntegralDataItem> _integralDataItems = new global::System.Collections.Generic.List<IntegralDataItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"integralDataItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntegralDataItem> integralDataItems
		{
			get { return _integralDataItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
