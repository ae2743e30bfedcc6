/*
 * Protobuf-net message carrying a single integer, roomType, under tag 1.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1810_ChatRoomEnterReqMessage")]
	public class C1810_ChatRoomEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C1810_ChatRoomEnterReqMessage() {}

		private int _roomType;
		/// <summary>
		/// TwosComplement writes a plain varint; because DefaultValue is 0, a roomType of 0 is left
		/// off the wire and reads back as 0, so zero and not set look the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roomType
		{
			get { return _roomType; }
			set { _roomType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
