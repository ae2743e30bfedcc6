/*
 * Request to enter the game with a role: roleId, screen size, language, two head icon URLs,
 * sdkName and other client strings, and an iosReview flag, as protobuf fields 1 to 10 numbered in
 * alphabetical order of their names. Unknown fields are kept in the extension object.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0104_RoleEnterReqMessage")]
	public class C0104_RoleEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C0104_RoleEnterReqMessage() {}

		/// <summary>
		/// false is the default and is not written; only true reaches the receiver as an explicit
		/// value.
		/// </summary>
		private bool _iosReview;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iosReview", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool iosReview
		{
			get { return _iosReview; }
			set { _iosReview = value; }
		}

		/// <summary>
		/// language, the two URLs, plContext, plLaunchFrom and sdkName all start as string.Empty
		/// and are skipped on the wire when empty.
		/// </summary>
		private string _language = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"language", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string language
		{
			get { return _language; }
			set { _language = value; }
		}

		/// <summary>
		/// largeHeadIconURL and smallHeadIconURL (field 10) are plain strings; nothing here checks
		/// that they hold a well-formed URL.
		/// </summary>
		private string _largeHeadIconURL = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"largeHeadIconURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string largeHeadIconURL
		{
			get { return _largeHeadIconURL; }
			set { _largeHeadIconURL = value; }
		}

		private string _plContext = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"plContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string plContext
		{
			get { return _plContext; }
			set { _plContext = value; }
		}

		private string _plLaunchFrom = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"plLaunchFrom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string plLaunchFrom
		{
			get { return _plLaunchFrom; }
			set { _plLaunchFrom = value; }
		}

		/// <summary>
		/// A roleId of 0 is omitted on the wire, so the receiver sees the same 0 as for a request
		/// that never set it.
		/// </summary>
		private int _roleId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		/// <summary>
		/// screenHeight and screenWidth are independent ints; no check keeps them positive, and
		/// height comes before width in field order (7 and 8).
		/// </summary>
		private int _screenHeight;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"screenHeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int screenHeight
		{
			get { return _screenHeight; }
			set { _screenHeight = value; }
		}

		private int _screenWidth;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"screenWidth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int screenWidth
		{
			get { return _screenWidth; }
			set { _screenWidth = value; }
		}

		/// <summary>
		/// sdkName is taken as sent; its value is not matched against any list here.
		/// </summary>
		private string _sdkName = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sdkName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sdkName
		{
			get { return _sdkName; }
			set { _sdkName = value; }
		}

		private string _smallHeadIconURL = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"smallHeadIconURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string smallHeadIconURL
		{
			get { return _smallHeadIconURL; }
			set { _smallHeadIconURL = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
