/*
 * Defines a protobuf-net message carrying one optional string, key, at tag 1, beside an extension
 * store for tags it does not recognise.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1199_FriendZoneChangeImageReqMessage")]
	public class C1199_FriendZoneChangeImageReqMessage : global::ProtoBuf.IExtensible
	{
		public C1199_FriendZoneChangeImageReqMessage() {}

		private string _key = string.Empty;
		/// <summary>
		/// IsRequired is false and the DefaultValue is "", so an empty key is not written at all
		/// and the receiver reads the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key
		{
			get { return _key; }
			set { _key = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
