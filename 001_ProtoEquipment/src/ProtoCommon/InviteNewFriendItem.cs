/*
 * Groups a canInvite flag, the three strings figureurl, nickName and sopenId, and a vipType int at
 * tags 1 to 5. The strings start empty, so a freshly made or decoded item never returns null
 * unless a caller assigns it. Members at their defaults are not written.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteNewFriendItem")]
	public class InviteNewFriendItem : global::ProtoBuf.IExtensible
	{
		public InviteNewFriendItem() {}

		/// <summary>
		/// canInvite false is the default and is not sent; only true adds the two bytes 0x08 0x01.
		/// </summary>
		private bool _canInvite;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"canInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canInvite
		{
			get { return _canInvite; }
			set { _canInvite = value; }
		}

		/// <summary>
		/// figureurl is stored and sent as given; this class does not check its format or length.
		/// </summary>
		private string _figureurl = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"figureurl", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string figureurl
		{
			get { return _figureurl; }
			set { _figureurl = value; }
		}

		private string _nickName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nickName
		{
			get { return _nickName; }
			set { _nickName = value; }
		}

		/// <summary>
		/// sopenId is sent as a length-prefixed string under tag 4, with the key byte 0x22 before
		/// its length.
		/// </summary>
		private string _sopenId = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sopenId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sopenId
		{
			get { return _sopenId; }
			set { _sopenId = value; }
		}

		/// <summary>
		/// vipType at tag 5 is a plain varint; a value of 0 is omitted and reads back as 0, and a
		/// negative value takes ten bytes.
		/// </summary>
		private int _vipType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"vipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipType
		{
			get { return _vipType; }
			set { _vipType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
