/*
 * One rank reward tier in C1898_HideAndSeekRankRewardRespMessage: a title string plus a
 * GoodsBaseItem list, the same goods type ActivityRewardItem uses.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HideAndSeekRankRewardItem")]
	public class HideAndSeekRankRewardItem : global::ProtoBuf.IExtensible
	{
		public HideAndSeekRankRewardItem() {}

		/// <summary>
		/// Empty by default and then omitted from the wire; reads back as empty, not null.
		/// </summary>
		private string _title = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// Readonly list filled by appending during a read; a tier with no goods writes no field 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _reward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> reward
		{
			get { return _reward; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
