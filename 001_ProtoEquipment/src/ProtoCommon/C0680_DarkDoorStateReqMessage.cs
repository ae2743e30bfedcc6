/*
 * Sends a single int type at tag 1, where a type of 0 leaves the body empty. The response message
 * in this namespace with the same C0680 prefix carries its state int at the same tag 1.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0680_DarkDoorStateReqMessage")]
	public class C0680_DarkDoorStateReqMessage : global::ProtoBuf.IExtensible
	{
		public C0680_DarkDoorStateReqMessage() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
