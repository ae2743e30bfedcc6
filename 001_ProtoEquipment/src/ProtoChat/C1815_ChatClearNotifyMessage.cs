/*
 * Protobuf-net message holding one string, speakerId, under tag 1.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1815_ChatClearNotifyMessage")]
	public class C1815_ChatClearNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1815_ChatClearNotifyMessage() {}

		/// <summary>
		/// Starts empty to match DefaultValue, so an unset speakerId is skipped when serializing
		/// and reads back as empty.
		/// </summary>
		private string _speakerId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"speakerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string speakerId
		{
			get { return _speakerId; }
			set { _speakerId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
