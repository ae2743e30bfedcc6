/*
 * Holds three ints and one string as a protobuf-net message under tags 1 to 4, with the string
 * instanceName at tag 3 between the ints. An extension slot keeps any tags this class does not
 * declare.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0673_InstanceMatchRespMessage")]
	public class C0673_InstanceMatchRespMessage : global::ProtoBuf.IExtensible
	{
		public C0673_InstanceMatchRespMessage() {}

		/// <summary>
		/// Each int uses TwosComplement varint encoding and is skipped when zero. A darkType or
		/// matchState of 0 therefore leaves no trace on the wire and reads back as 0.
		/// </summary>
		private int _darkType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"darkType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int darkType
		{
			get { return _darkType; }
			set { _darkType = value; }
		}

		private int _instanceId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private string _instanceName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"instanceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceName
		{
			get { return _instanceName; }
			set { _instanceName = value; }
		}

		/// <summary>
		/// matchState at tag 4 has key byte 0x20, so a value of 2 is written as 0x20 0x02.
		/// </summary>
		private int _matchState;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"matchState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchState
		{
			get { return _matchState; }
			set { _matchState = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
