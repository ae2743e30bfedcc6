/*
 * Protobuf-net notification contract with a nested ChildShapeItem on tag 1 and a roleId string on
 * tag 2. The roleId is skipped while empty, and unknown tags survive in the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1920_ChildShapeNotifyMessage")]
	public class C1920_ChildShapeNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1920_ChildShapeNotifyMessage() {}

		/// <summary>
		/// Starts as default(ChildShapeItem) and has no DefaultValue attribute. Readers get that
		/// initial value when tag 1 is absent.
		/// </summary>
		private global::ProtoChild.ChildShapeItem _item = default(global::ProtoChild.ChildShapeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildShapeItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private string _roleId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
