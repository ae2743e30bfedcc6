/*
 * Protobuf-net reply contract whose only field is the nested tokenItem on tag 1. Unknown tags land
 * in the extension object, so they survive re-serialization.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1904_ChildSpeedUpQueryRespMessage")]
	public class C1904_ChildSpeedUpQueryRespMessage : global::ProtoBuf.IExtensible
	{
		public C1904_ChildSpeedUpQueryRespMessage() {}

		/// <summary>
		/// Begins as default(TokenTypeValueItem) and, unlike the scalar members in this namespace,
		/// carries no DefaultValue attribute.
		/// </summary>
		private global::ProtoCommon.TokenTypeValueItem _tokenItem = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
