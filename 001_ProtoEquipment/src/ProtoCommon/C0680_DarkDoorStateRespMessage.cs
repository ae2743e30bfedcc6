/*
 * Returns a single int state at tag 1, with the same tag and encoding as type in the C0680
 * request. Bytes of one therefore decode into the other, with the number landing in the other
 * member. A state of 0 is not written.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0680_DarkDoorStateRespMessage")]
	public class C0680_DarkDoorStateRespMessage : global::ProtoBuf.IExtensible
	{
		public C0680_DarkDoorStateRespMessage() {}

		private int _state;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
