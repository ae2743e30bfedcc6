/*
 * Defines a protobuf-net message carrying a single optional string at tag 1. The string is written
 * as length-prefixed UTF-8 and left out when it equals the empty default.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1197_FriendZonePortraitTokenRespMessage")]
	public class C1197_FriendZonePortraitTokenRespMessage : global::ProtoBuf.IExtensible
	{
		public C1197_FriendZonePortraitTokenRespMessage() {}

		private string _token = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string token
		{
			get { return _token; }
			set { _token = value; }
		}

		/// <summary>
		/// protobuf-net fills this lazily when incoming data has tags this class lacks, and writes
		/// those bytes back out on the next serialisation.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
