/*
 * Wraps one repeated protobuf field, a list of make-phase items, with no other data.
 */
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1346_EquipmentMakeDataNotifyMessage")]
	public class C1346_EquipmentMakeDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1346_EquipmentMakeDataNotifyMessage() {}

		/// <summary>
		/// The list is read-only and is appended to during deserialization; an empty list writes
		/// nothing, so zero items and an absent field look the same.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.MakePhaseItem> _items = new global::System.Collections.Generic.List<global::ProtoCommon.MakePhaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.MakePhaseItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
