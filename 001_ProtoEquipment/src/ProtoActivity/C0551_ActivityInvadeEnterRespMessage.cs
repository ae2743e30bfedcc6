/*
 * Defines a protobuf-net message with one optional string under tag 1. It is written only when the
 * string is non-empty.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0551_ActivityInvadeEnterRespMessage")]
	public class C0551_ActivityInvadeEnterRespMessage : global::ProtoBuf.IExtensible
	{
		public C0551_ActivityInvadeEnterRespMessage() {}

		/// <summary>
		/// A missing tag leaves the empty string in place, so callers reading this field get the
		/// empty string rather than null.
		/// </summary>
		private string _info = string.Empty;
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
