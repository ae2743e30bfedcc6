/*
 * Defines a protobuf-net message whose only field is an optional string at tag 1.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1200_FriendZoneSetDetailRespMessage")]
	public class C1200_FriendZoneSetDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C1200_FriendZoneSetDetailRespMessage() {}

		private string _failureInfo = string.Empty;
		/// <summary>
		/// An empty string is the default and is never put on the wire, so reading back a message
		/// built without this field yields "" rather than null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
