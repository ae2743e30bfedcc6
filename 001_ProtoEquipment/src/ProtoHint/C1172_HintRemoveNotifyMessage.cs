/*
 * Notify message carrying one hintId at field 1; its bytes match a C1171_HintAddNotifyMessage with
 * the same id, so the receiver must know which type to decode.
 */
namespace ProtoHint
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1172_HintRemoveNotifyMessage")]
	public class C1172_HintRemoveNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1172_HintRemoveNotifyMessage() {}

		/// <summary>
		/// Field number 1 must stay in step with the peer; renumbering it would make ids from older
		/// senders land in extensionObject instead of hintId.
		/// </summary>
		private int _hintId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hintId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int hintId
		{
			get { return _hintId; }
			set { _hintId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
