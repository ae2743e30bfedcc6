/*
 * Request holding one optional string, checkBoxContext, at tag 1, which protobuf-net writes as a
 * length-delimited UTF-8 field.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0025_ConfirmOptionCheckBoxReqMessage")]
	public class C0025_ConfirmOptionCheckBoxReqMessage : global::ProtoBuf.IExtensible
	{
		public C0025_ConfirmOptionCheckBoxReqMessage() {}

		/// <summary>
		/// Starts as an empty string, which equals the declared default, so an unset or empty value
		/// is left off the wire and the receiver reads it back as empty.
		/// </summary>
		private string _checkBoxContext = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"checkBoxContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string checkBoxContext
		{
			get { return _checkBoxContext; }
			set { _checkBoxContext = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
