/*
 * Empty request: with no members it encodes to an empty payload, and decoding any payload yields a
 * fresh instance whose only state is the extension store.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2106_FourSeasHistoryRankReqMessage")]
	public class C2106_FourSeasHistoryRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C2106_FourSeasHistoryRankReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
