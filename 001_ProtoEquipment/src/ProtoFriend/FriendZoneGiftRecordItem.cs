/*
 * Holds one entry of a friend-zone gift record as a protobuf-net message, with five optional
 * fields under tags 1 to 5 and an extension store for undeclared tags.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendZoneGiftRecordItem")]
	public class FriendZoneGiftRecordItem : global::ProtoBuf.IExtensible
	{
		public FriendZoneGiftRecordItem() {}

		private int _giftIconId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giftIconId
		{
			get { return _giftIconId; }
			set { _giftIconId = value; }
		}

		private string _giftName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string giftName
		{
			get { return _giftName; }
			set { _giftName = value; }
		}

		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Tag 4 is a signed 32-bit integer written as a plain varint. Under TwosComplement a
		/// negative value takes ten bytes, and a 0 is omitted because it equals the default.
		/// </summary>
		private int _timestamp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		/// <summary>
		/// As with the other int fields here, 0 is both the default and the value a reader sees
		/// when tag 5 is absent.
		/// </summary>
		private int _value;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Keeps unknown tags read from the wire so they survive a decode and re-encode of this
		/// record.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
