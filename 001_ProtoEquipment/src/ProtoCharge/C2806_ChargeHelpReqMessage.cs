/*
 * Request carrying one PlatformTokenItem from the ProtoCommon namespace under tag 1, the only type
 * in these files taken from outside ProtoCharge and ProtoChat.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2806_ChargeHelpReqMessage")]
	public class C2806_ChargeHelpReqMessage : global::ProtoBuf.IExtensible
	{
		public C2806_ChargeHelpReqMessage() {}

		/// <summary>
		/// Written as a length-delimited sub-message keyed 0x0A; null leaves it out.
		/// </summary>
		private global::ProtoCommon.PlatformTokenItem _tokenItem = default(global::ProtoCommon.PlatformTokenItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PlatformTokenItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
