/*
 * Defines an empty protobuf contract whose encoded form is zero bytes unless unknown fields were
 * read into its extension store and are written back out.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1717_GuildRecruitReqMessage")]
	public class C1717_GuildRecruitReqMessage : global::ProtoBuf.IExtensible
	{
		public C1717_GuildRecruitReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
