/*
 * Carries one optional string field with battle position information.
 */
namespace ProtoExpedition
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1871_ExpeditionFightReqMessage")]
	public class C1871_ExpeditionFightReqMessage : global::ProtoBuf.IExtensible
	{
		public C1871_ExpeditionFightReqMessage() {}

		private string _battlePosInfo = string.Empty;
		/// <summary>
		/// The string is opaque here, and this class does not parse it; an empty value is not
		/// written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battlePosInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string battlePosInfo
		{
			get { return _battlePosInfo; }
			set { _battlePosInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
