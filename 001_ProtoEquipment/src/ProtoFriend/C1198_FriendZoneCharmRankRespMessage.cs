/*
 * Defines a protobuf-net message with an integer at tag 1, a string at tag 2, a repeated list of
 * FriendZoneCharmRankItem at tag 3 and another integer at tag 4. Each scalar is omitted on write
 * when it equals its default, so a receiver cannot tell a sent zero or empty string from a missing
 * one.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1198_FriendZoneCharmRankRespMessage")]
	public class C1198_FriendZoneCharmRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C1198_FriendZoneCharmRankRespMessage() {}

		private int _date;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int date
		{
			get { return _date; }
			set { _date = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Getter-only and never null; with no tag 3 elements a reader sees an empty list, and
		/// elements keep the order in which they arrived.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneCharmRankItem> _items = new global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneCharmRankItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendZoneCharmRankItem> items
		{
			get { return _items; }
		}

		private int _myIndex;
		/// <summary>
		/// Defaults to 0, which is also what a missing field decodes to, so 0 cannot on its own
		/// signal that no value was sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"myIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myIndex
		{
			get { return _myIndex; }
			set { _myIndex = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
