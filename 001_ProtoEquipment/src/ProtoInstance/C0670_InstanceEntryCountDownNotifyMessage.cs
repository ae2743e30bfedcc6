/*
 * Holds two strings and two ints as a protobuf-net message under tags 1 to 4. Each is written only
 * when it differs from its default of empty text or zero.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0670_InstanceEntryCountDownNotifyMessage")]
	public class C0670_InstanceEntryCountDownNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0670_InstanceEntryCountDownNotifyMessage() {}

		private string _instanceName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceName
		{
			get { return _instanceName; }
			set { _instanceName = value; }
		}

		/// <summary>
		/// leaderName follows instanceName as tag 2, so its key byte is 0x12: field 2 with wire
		/// type 2 for length-delimited text.
		/// </summary>
		private string _leaderName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"leaderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string leaderName
		{
			get { return _leaderName; }
			set { _leaderName = value; }
		}

		/// <summary>
		/// The int second at tag 3 is a plain varint, so a value such as 10 takes the two bytes
		/// 0x18 0x0A, while 0 is omitted.
		/// </summary>
		private int _second;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"second", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int second
		{
			get { return _second; }
			set { _second = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
