/*
 * Sends a single int id under tag 1 for the 1762 request.
 */
namespace ProtoGameNotice
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1762_GameNoticeReceiveReqMessage")]
	public class C1762_GameNoticeReceiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C1762_GameNoticeReceiveReqMessage() {}

		/// <summary>
		/// An id of 0 equals the default and is not written, so a receiver reads 0 whether it was
		/// sent or left out.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
