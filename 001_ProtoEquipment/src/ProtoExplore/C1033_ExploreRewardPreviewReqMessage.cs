/*
 * Request body carrying one explore id, paired by name with the 1033 reward-preview response;
 * protobuf-net writes its single field under tag 1 and leaves it out when it equals zero, so an id
 * of 0 goes out as an empty message.
 */
namespace ProtoExplore
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1033_ExploreRewardPreviewReqMessage")]
	public class C1033_ExploreRewardPreviewReqMessage : global::ProtoBuf.IExtensible
	{
		public C1033_ExploreRewardPreviewReqMessage() {}

		private int _exploreId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"exploreId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exploreId
		{
			get { return _exploreId; }
			set { _exploreId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
