/*
 * Replies to C1269 with one nested ProtoCommon.TokenTypeValueItem at tag 1. Its class name starts
 * with a lowercase b, unlike the request.
 */
namespace ProtoBaby
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1269_babySpeedUpRespMessage")]
	public class C1269_babySpeedUpRespMessage : global::ProtoBuf.IExtensible
	{
		public C1269_babySpeedUpRespMessage() {}

		/// <summary>
		/// Null until tag 1 is read, so an empty reply leaves no token item to use.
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
