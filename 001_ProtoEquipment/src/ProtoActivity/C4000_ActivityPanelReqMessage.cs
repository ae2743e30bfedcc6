/*
 * Wraps one integer, panelId, as tag 1 of a protobuf-net message with no other fields.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4000_ActivityPanelReqMessage")]
	public class C4000_ActivityPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C4000_ActivityPanelReqMessage() {}

		private int _panelId;
		/// <summary>
		/// TwosComplement writes a plain varint, so 5 encodes as 0x08 0x05 while a negative id
		/// takes ten bytes; zero matches the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"panelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int panelId
		{
			get { return _panelId; }
			set { _panelId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
