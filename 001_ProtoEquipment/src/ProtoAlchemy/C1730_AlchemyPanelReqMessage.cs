/*
 * Request with one integer, obtainTokenType, as field 1; leaving it at 0 produces an empty encoded
 * body, which the receiver decodes as 0.
 */
namespace ProtoAlchemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1730_AlchemyPanelReqMessage")]
	public class C1730_AlchemyPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1730_AlchemyPanelReqMessage() {}

		private int _obtainTokenType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"obtainTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int obtainTokenType
		{
			get { return _obtainTokenType; }
			set { _obtainTokenType = value; }
		}

		/// <summary>
		/// Unknown fields read into this instance are kept in extensionObject and written back out
		/// when it is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
