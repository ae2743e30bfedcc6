/*
 * A protobuf-net data contract with one optional string, msgContext, at tag 1. It has no behaviour
 * beyond storing that value.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0003_TipNotifyMessage")]
	public class C0003_TipNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0003_TipNotifyMessage() {}

		private string _msgContext = string.Empty;
		/// <summary>
		/// An empty msgContext equals the DefaultValue, so protobuf-net writes nothing for it, and
		/// a reader gets back the initial string.Empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"msgContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msgContext
		{
			get { return _msgContext; }
			set { _msgContext = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
