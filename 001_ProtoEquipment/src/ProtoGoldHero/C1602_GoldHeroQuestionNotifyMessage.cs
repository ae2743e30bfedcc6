/*
 * A protobuf-net message matching ProtoGoldHero value 1602 with no fields of its own; it
 * serializes to zero bytes, and any unknown fields read in are kept in its extension object.
 */
namespace ProtoGoldHero
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1602_GoldHeroQuestionNotifyMessage")]
	public class C1602_GoldHeroQuestionNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1602_GoldHeroQuestionNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
