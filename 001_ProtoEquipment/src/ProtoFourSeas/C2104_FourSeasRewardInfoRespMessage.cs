/*
 * Answers the reward info request with two lists of FourSeasRewardItem on tags 1 and 2, where each
 * entry is a name plus an optional goods item.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2104_FourSeasRewardInfoRespMessage")]
	public class C2104_FourSeasRewardInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C2104_FourSeasRewardInfoRespMessage() {}

		/// <summary>
		/// The reference is read-only, so callers add entries to this list rather than assign a new
		/// one; an empty list is simply absent on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRewardItem> _finalReward = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"finalReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRewardItem> finalReward
		{
			get { return _finalReward; }
		}

		/// <summary>
		/// Has the same shape as the tag-1 list; only the tag number keeps the two lists apart when
		/// decoding.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRewardItem> _preReward = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRewardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"preReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRewardItem> preReward
		{
			get { return _preReward; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
