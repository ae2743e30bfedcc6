/*
 * Holds a failInfo string at tag 1 and a bool state at tag 2 as a protobuf-net message. Each is
 * dropped on write when it equals its default.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0623_InstanceEnterRespMessage")]
	public class C0623_InstanceEnterRespMessage : global::ProtoBuf.IExtensible
	{
		public C0623_InstanceEnterRespMessage() {}

		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		/// <summary>
		/// The bool is written as a varint 1 under key 0x10 when true and not at all when false, so
		/// a missing tag 2 reads as false.
		/// </summary>
		private bool _state;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool state
		{
			get { return _state; }
			set { _state = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
