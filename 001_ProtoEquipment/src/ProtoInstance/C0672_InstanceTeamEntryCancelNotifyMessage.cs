/*
 * Wraps one info string as a protobuf-net message under tag 1, with an extension slot for
 * undeclared tags.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0672_InstanceTeamEntryCancelNotifyMessage")]
	public class C0672_InstanceTeamEntryCancelNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0672_InstanceTeamEntryCancelNotifyMessage() {}

		/// <summary>
		/// Empty text is the default and is not written, so an empty body reads back as
		/// string.Empty.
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
