/*
 * Defines a protobuf-net message with one optional int under tag 1. The message serializes to zero
 * bytes when the value is 0.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0551_ActivityInvadeEnterReqMessage")]
	public class C0551_ActivityInvadeEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C0551_ActivityInvadeEnterReqMessage() {}

		private int _indexId;
		/// <summary>
		/// Because 0 matches DefaultValue and is not written, a receiver cannot tell a sent 0 from
		/// a missing tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
