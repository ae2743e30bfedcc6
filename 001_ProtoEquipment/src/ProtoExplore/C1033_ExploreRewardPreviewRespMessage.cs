/*
 * Response body for the explore reward preview, listed as command 1033 in the ProtoExplore enum;
 * it holds the reward goods as a repeated field under tag 1.
 */
namespace ProtoExplore
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1033_ExploreRewardPreviewRespMessage")]
	public class C1033_ExploreRewardPreviewRespMessage : global::ProtoBuf.IExtensible
	{
		public C1033_ExploreRewardPreviewRespMessage() {}

		/// <summary>
		/// Created once and exposed without a setter, so deserializing adds the received items to
		/// this list; an absent tag leaves it empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _reward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> reward
		{
			get { return _reward; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
