/*
 * Carries one optional integer group id; a zero id equals the default and is not written, so the
 * receiver reads zero for both cases.
 */
namespace ProtoExplore
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1032_ExploreDetailReqMessage")]
	public class C1032_ExploreDetailReqMessage : global::ProtoBuf.IExtensible
	{
		public C1032_ExploreDetailReqMessage() {}

		private int _groupId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
