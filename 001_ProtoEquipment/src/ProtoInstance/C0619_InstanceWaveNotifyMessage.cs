/*
 * Holds three int values as a protobuf-net message under tags 1 to 3. Each is encoded as a plain
 * varint and skipped when zero.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0619_InstanceWaveNotifyMessage")]
	public class C0619_InstanceWaveNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0619_InstanceWaveNotifyMessage() {}

		/// <summary>
		/// Because zero is the default for all three fields, a value of 0 and an absent field read
		/// back the same. With currWave 2 and maxWave 5, only tags 1 and 3 appear, as 0x08 0x02 and
		/// 0x18 0x05.
		/// </summary>
		private int _currWave;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currWave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currWave
		{
			get { return _currWave; }
			set { _currWave = value; }
		}

		private int _lastTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lastTime
		{
			get { return _lastTime; }
			set { _lastTime = value; }
		}

		private int _maxWave;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxWave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxWave
		{
			get { return _maxWave; }
			set { _maxWave = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
