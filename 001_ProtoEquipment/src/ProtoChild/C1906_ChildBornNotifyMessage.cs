/*
 * Protobuf-net contract carrying one nested ChildBaseItem on tag 1. Unknown tags are preserved in
 * the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1906_ChildBornNotifyMessage")]
	public class C1906_ChildBornNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1906_ChildBornNotifyMessage() {}

		/// <summary>
		/// Initialized to default(ChildBaseItem) with no DefaultValue attribute. When tag 1 is
		/// absent, a decoded message keeps that initial value.
		/// </summary>
		private global::ProtoChild.ChildBaseItem _childItem = default(global::ProtoChild.ChildBaseItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"childItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildBaseItem childItem
		{
			get { return _childItem; }
			set { _childItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
