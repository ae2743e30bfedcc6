/*
 * Request body with no declared fields; serialized, it is empty unless unknown fields from an
 * earlier read were kept in extensionObject.
 */
namespace ProtoHallOfFame
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0715_HallOfFameMyRankReqMessage")]
	public class C0715_HallOfFameMyRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C0715_HallOfFameMyRankReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
