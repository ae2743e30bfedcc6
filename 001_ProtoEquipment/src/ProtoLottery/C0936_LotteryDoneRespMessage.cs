/*
 * Response with no declared fields; its only state is the extension store, which keeps any
 * undeclared fields on decode instead of dropping them.
 */
namespace ProtoLottery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0936_LotteryDoneRespMessage")]
	public class C0936_LotteryDoneRespMessage : global::ProtoBuf.IExtensible
	{
		public C0936_LotteryDoneRespMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
