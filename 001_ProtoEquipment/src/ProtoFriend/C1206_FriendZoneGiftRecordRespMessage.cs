/*
 * Defines a protobuf-net message holding an integer at tag 1 and a repeated list of
 * FriendZoneGiftRecordItem entries at tag 2.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1206_FriendZoneGiftRecordRespMessage")]
	public class C1206_FriendZoneGiftRecordRespMessage : global::ProtoBuf.IExtensible
	{
		public C1206_FriendZoneGiftRecordRespMessage() {}

		private int _currentTimestamp;
		/// <summary>
		/// Written as a varint and skipped when zero; a value near the int maximum needs 31 bits
		/// and so takes five varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentTimestamp
		{
			get { return _currentTimestamp; }
			set { _currentTimestamp = value; }
		}

		/// <summary>
		/// Never null; merging data into an existing instance appends elements to this list rather
		/// than replacing its contents.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneGiftRecordItem> _items = new global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneGiftRecordItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneGiftRecordItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
