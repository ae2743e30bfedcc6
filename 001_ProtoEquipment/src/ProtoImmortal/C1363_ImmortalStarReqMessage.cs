/*
 * Request message with two strings, instanceId on tag 1 and consumeInstanceIds on tag 2, for
 * protobuf-net. Both default to empty and are left off the wire when empty.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1363_ImmortalStarReqMessage")]
	public class C1363_ImmortalStarReqMessage : global::ProtoBuf.IExtensible
	{
		public C1363_ImmortalStarReqMessage() {}

		private string _instanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		/// <summary>
		/// Several ids travel in this one string field, while the response returns them as a
		/// repeated list; any splitting or joining between the two forms happens outside this
		/// class.
		/// </summary>
		private string _consumeInstanceIds = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consumeInstanceIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string consumeInstanceIds
		{
			get { return _consumeInstanceIds; }
			set { _consumeInstanceIds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
