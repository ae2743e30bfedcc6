/*
 * Carries one optional byte array under tag 1, laid out the same way as
 * C0023_TssAntiDataReqMessage, so the same bytes decode under either type.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0024_TssAntiDataResultNotifyMessage")]
	public class C0024_TssAntiDataResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0024_TssAntiDataResultNotifyMessage() {}

		private byte[] _anti_data = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anti_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] anti_data
		{
			get { return _anti_data; }
			set { _anti_data = value; }
		}

		/// <summary>
		/// Tags from a payload that this class does not declare are stored here on demand; a call
		/// with createIfMissing false creates nothing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
