/*
 * Request message carrying a string instanceId on tag 1 and an int type on tag 2 for protobuf-net.
 * Empty or zero values match their defaults and are omitted, so a fresh instance encodes to
 * nothing.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1362_ImmortalUpgradeReqMessage")]
	public class C1362_ImmortalUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1362_ImmortalUpgradeReqMessage() {}

		private string _instanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		/// <summary>
		/// type is sent unchanged as a varint; its meaning and valid range are not checked here.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
