/*
 * Response bundling a list of AncientWorldBossRewardItem entries, a lastLayer flag and a list of
 * AncientWorldTokenItem entries under field numbers 1 to 3.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1944_AncientWorldInfoRespMessage")]
	public class C1944_AncientWorldInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C1944_AncientWorldInfoRespMessage() {}

		private readonly global::System.Collections.Generic.List<global::ProtoAncientWorld.AncientWorldBossRewardItem> _bossRewards = new global::System.Collections.Generic.List<global::ProtoAncientWorld.AncientWorldBossRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"bossRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAncientWorld.AncientWorldBossRewardItem> bossRewards
		{
			get { return _bossRewards; }
		}

		/// <summary>
		/// False is the declared default, so it is skipped when writing and assumed when the field
		/// is absent.
		/// </summary>
		private bool _lastLayer;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastLayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool lastLayer
		{
			get { return _lastLayer; }
			set { _lastLayer = value; }
		}

		/// <summary>
		/// Each token is written as its own field-3 record with tag byte 26, from (3 &lt;&lt; 3) |
		/// 2 for length-delimited data, so an empty list adds no bytes at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<AncientWorldTokenItem> _tokens = new global::System.Collections.Generic.List<AncientWorldTokenItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"tokens", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<AncientWorldTokenItem> tokens
		{
			get { return _tokens; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
