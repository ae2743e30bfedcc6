/*
 * Defines a protobuf-net message with two int fields and a repeated list of
 * ProtoInstance.InstanceItem under tag 3. Each list element is written as its own length-delimited
 * tag-3 entry, so three items produce three tag-3 blocks and an empty list produces none.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0617_InstanceDailyRespMessage")]
	public class C0617_InstanceDailyRespMessage : global::ProtoBuf.IExtensible
	{
		public C0617_InstanceDailyRespMessage() {}

		private int _countType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"countType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countType
		{
			get { return _countType; }
			set { _countType = value; }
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
		/// Getter-only and readonly, so deserializing appends into this list. Reusing one instance
		/// for several messages accumulates items unless the list is cleared first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoInstance.InstanceItem> _item = new global::System.Collections.Generic.List<global::ProtoInstance.InstanceItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoInstance.InstanceItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
