/*
 * Carries one string as tag 1 of a protobuf-net message, plus an extension object that keeps any
 * undeclared tags met while reading.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0585_ActivityBossHomeDetailRespMessage")]
	public class C0585_ActivityBossHomeDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C0585_ActivityBossHomeDetailRespMessage() {}

		private string _detail = string.Empty;
		/// <summary>
		/// The field is optional and its default is the empty string, so an empty detail is left
		/// off the wire and a reader keeps the initial empty string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
