/*
 * Reply listing the hide-and-seek rank rewards, one HideAndSeekRankRewardItem per entry, each with
 * a title and a goods list.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1898_HideAndSeekRankRewardRespMessage")]
	public class C1898_HideAndSeekRankRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C1898_HideAndSeekRankRewardRespMessage() {}

		/// <summary>
		/// Appended in wire order through the getter; a reply with no entries leaves this list
		/// empty, not null, so a loop over it needs no null check.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoHideAndSeek.HideAndSeekRankRewardItem> _rewardInfo = new global::System.Collections.Generic.List<global::ProtoHideAndSeek.HideAndSeekRankRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rewardInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoHideAndSeek.HideAndSeekRankRewardItem> rewardInfo
		{
			get { return _rewardInfo; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
