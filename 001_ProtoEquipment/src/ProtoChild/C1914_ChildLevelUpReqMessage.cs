/*
 * Protobuf-net request contract with an id string on tag 1 and an oneKey flag on tag 2. Each is
 * dropped from the output while it holds its default.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1914_ChildLevelUpReqMessage")]
	public class C1914_ChildLevelUpReqMessage : global::ProtoBuf.IExtensible
	{
		public C1914_ChildLevelUpReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// False is not serialized, so a request that lacks tag 2 and one that sends false look
		/// identical to the receiver.
		/// </summary>
		private bool _oneKey;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"oneKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool oneKey
		{
			get { return _oneKey; }
			set { _oneKey = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
