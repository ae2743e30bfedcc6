/*
 * Defines a protobuf-net message with a string under tag 1 and a repeated InvadeItem list under
 * tag 2. The string is omitted when empty and the list when it has no elements.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0550_ActivityInvadeRespMessage")]
	public class C0550_ActivityInvadeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0550_ActivityInvadeRespMessage() {}

		private string _detail = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		/// <summary>
		/// Elements are written as separate length-prefixed entries under tag 2. The readonly list
		/// only accumulates during decoding, so clear it before reusing an instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.InvadeItem> _invadeItem = new global::System.Collections.Generic.List<global::ProtoActivity.InvadeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"invadeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.InvadeItem> invadeItem
		{
			get { return _invadeItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
