/*
 * Defines a protobuf-net message of three optional fields: an int under tag 1, a string under tag
 * 2 and an int under tag 3. C0580_ActivityHomeBossPanelRespMessage uses this same type for its
 * single meRankItem and for each entry of its rankItem list.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossHomeRankItem")]
	public class BossHomeRankItem : global::ProtoBuf.IExtensible
	{
		public BossHomeRankItem() {}

		private int _indexId;
		/// <summary>
		/// Tag numbers here fix the wire layout, so changing one breaks decoding against peers that
		/// still use the old tag. Because DefaultValue matches the field's start value of 0,
		/// protobuf-net leaves a 0 off the wire, and a missing tag reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		private int _timeMs;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timeMs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timeMs
		{
			get { return _timeMs; }
			set { _timeMs = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
