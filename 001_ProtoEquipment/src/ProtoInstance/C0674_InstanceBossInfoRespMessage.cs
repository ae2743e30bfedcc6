/*
 * Response pairing an instanceId with a list of InstanceBossInfoItem entries and a rewardTips
 * string, under protobuf fields 1 to 3; protobuf-net reads and writes these members, and unknown
 * fields go to the extension object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0674_InstanceBossInfoRespMessage")]
	public class C0674_InstanceBossInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0674_InstanceBossInfoRespMessage() {}

		/// <summary>
		/// Getter only: decoding appends items into this same list, so callers add to it rather
		/// than assign a new one; an empty list puts nothing on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoInstance.InstanceBossInfoItem> _bossList = new global::System.Collections.Generic.List<global::ProtoInstance.InstanceBossInfoItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"bossList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoInstance.InstanceBossInfoItem> bossList
		{
			get { return _bossList; }
		}

		private int _instanceId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		/// <summary>
		/// Starts as string.Empty, so a fresh or decoded message returns empty rather than null; an
		/// empty value equals the default and is skipped when writing.
		/// </summary>
		private string _rewardTips = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardTips
		{
			get { return _rewardTips; }
			set { _rewardTips = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
