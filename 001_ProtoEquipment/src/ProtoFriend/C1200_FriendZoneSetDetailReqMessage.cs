/*
 * Defines a protobuf-net message with five optional fields: strings at tags 1 and 2, then integers
 * at tags 3 to 5. A field is dropped on write whenever it equals its default, so an instance with
 * every field at default serialises to nothing beyond any kept unknown fields.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1200_FriendZoneSetDetailReqMessage")]
	public class C1200_FriendZoneSetDetailReqMessage : global::ProtoBuf.IExtensible
	{
		public C1200_FriendZoneSetDetailReqMessage() {}

		private string _city = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"city", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string city
		{
			get { return _city; }
			set { _city = value; }
		}

		private string _sign = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sign
		{
			get { return _sign; }
			set { _sign = value; }
		}

		private int _sex;
		/// <summary>
		/// Stored as a raw int with no range check in this class; whatever value the sender sets is
		/// passed through as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sex
		{
			get { return _sex; }
			set { _sex = value; }
		}

		private int _activeTime;
		/// <summary>
		/// A negative value is written as a ten-byte varint under TwosComplement, because the sign
		/// is extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"activeTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activeTime
		{
			get { return _activeTime; }
			set { _activeTime = value; }
		}

		private int _constellationId;
		/// <summary>
		/// Zero is the default and is omitted, so a receiver reads a missing tag 5 as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"constellationId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int constellationId
		{
			get { return _constellationId; }
			set { _constellationId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
