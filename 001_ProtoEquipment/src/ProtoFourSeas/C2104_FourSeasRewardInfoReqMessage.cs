/*
 * Has no fields, so it serializes to zero bytes and is told apart only by the contract type the
 * receiver decodes it with.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2104_FourSeasRewardInfoReqMessage")]
	public class C2104_FourSeasRewardInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C2104_FourSeasRewardInfoReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
