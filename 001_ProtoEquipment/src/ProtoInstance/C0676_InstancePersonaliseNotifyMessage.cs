/*
 * Notification holding two integers, time and timeType, as protobuf fields 1 and 2, with unknown
 * fields kept in the extension object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0676_InstancePersonaliseNotifyMessage")]
	public class C0676_InstancePersonaliseNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0676_InstancePersonaliseNotifyMessage() {}

		/// <summary>
		/// Zero is the default for both fields and is left out when writing, so a receiver cannot
		/// tell a 0 that was sent from a field that was never set.
		/// </summary>
		private int _time;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private int _timeType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"timeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timeType
		{
			get { return _timeType; }
			set { _timeType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
