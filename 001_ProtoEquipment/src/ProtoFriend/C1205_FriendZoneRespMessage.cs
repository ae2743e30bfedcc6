/*
 * Defines a protobuf-net message of nine fields at tags 1 to 9: integers, strings, one embedded
 * FriendZoneInfoItem and one repeated list of FriendZoneMessageItem. The tag numbers, not the
 * property order or names, fix the wire layout, so reordering properties leaves the bytes
 * unchanged while changing a tag number breaks existing data. Scalars equal to their defaults are
 * skipped on write.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1205_FriendZoneRespMessage")]
	public class C1205_FriendZoneRespMessage : global::ProtoBuf.IExtensible
	{
		public C1205_FriendZoneRespMessage() {}

		private int _activeTime;
		/// <summary>
		/// A negative value encodes as a ten-byte varint, and this class attaches no unit to the
		/// number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activeTime
		{
			get { return _activeTime; }
			set { _activeTime = value; }
		}

		private string _city = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string city
		{
			get { return _city; }
			set { _city = value; }
		}

		private int _constellationId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"constellationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int constellationId
		{
			get { return _constellationId; }
			set { _constellationId = value; }
		}

		private int _currentTimestamp;
		/// <summary>
		/// A plain int, like activeTime: it holds values up to 2,147,483,647, and the class
		/// performs no conversion or check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currentTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentTimestamp
		{
			get { return _currentTimestamp; }
			set { _currentTimestamp = value; }
		}

		/// <summary>
		/// Starts at the type's default value and keeps it when tag 5 is absent, because IsRequired
		/// is false; readers should allow for that before using its members.
		/// </summary>
		private global::ProtoFriend.FriendZoneInfoItem _infoItem = default(global::ProtoFriend.FriendZoneInfoItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"infoItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFriend.FriendZoneInfoItem infoItem
		{
			get { return _infoItem; }
			set { _infoItem = value; }
		}

		/// <summary>
		/// Getter-only list filled in arrival order; a missing tag 6 leaves it empty rather than
		/// null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneMessageItem> _messageItems = new global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneMessageItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"messageItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneMessageItem> messageItems
		{
			get { return _messageItems; }
		}

		private int _sex;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		private string _sign = string.Empty;
		/// <summary>
		/// An empty sign is not written, so a reader cannot tell it apart from a sign that was
		/// never sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}

		private int _totalCharmValue;
		/// <summary>
		/// Zero is both the default and what a missing field decodes to, so a reader sees a zero
		/// total and an omitted total the same way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"totalCharmValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalCharmValue
		{
			get { return _totalCharmValue; }
			set { _totalCharmValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
