/*
 * Request body carrying only an id string, encoded by protobuf-net as tag 1.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1932_ChildTravelRewardReqMessage")]
	public class C1932_ChildTravelRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C1932_ChildTravelRewardReqMessage() {}

		private string _id = string.Empty;
		/// <summary>
		/// With DefaultValue(""), an empty id is left off the wire; any non-empty id is written as
		/// key 0x0A, a varint length and its UTF-8 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
