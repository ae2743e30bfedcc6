/*
 * Carries one optional info string, plus buffered unknown tags.
 */
namespace ProtoExpedition
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1872_ExpeditionResetRespMessage")]
	public class C1872_ExpeditionResetRespMessage : global::ProtoBuf.IExtensible
	{
		public C1872_ExpeditionResetRespMessage() {}

		private string _info = string.Empty;
		/// <summary>
		/// The empty default is not written, so the receiver sees an empty string when no info was
		/// set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
