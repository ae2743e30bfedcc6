/*
 * Message with 21 optional fields on tags 1 to 21, which protobuf-net maps by number; the tags
 * follow the alphabetical order of the field names. Most fields are ints written as varints, four
 * are strings, bodySize is a float, and itemList is a repeated nested message. Every scalar starts
 * at the value its DefaultValue attribute names, so fields left at 0, 0f or "" are not written and
 * read back as those same values. Adding a field safely means taking a new tag number; reusing or
 * renumbering one breaks messages already encoded with the old layout.
 */
namespace ProtoIcecept
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IceceptItem")]
	public class IceceptItem : global::ProtoBuf.IExtensible
	{
		public IceceptItem() {}

		/// <summary>
		/// The value 0 is the default and is skipped when written, so a basicStar of 0 and a
		/// missing basicStar decode identically.
		/// </summary>
		private int _basicStar;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"basicStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int basicStar
		{
			get { return _basicStar; }
			set { _basicStar = value; }
		}

		private int _battleScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private int _bipId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipId
		{
			get { return _bipId; }
			set { _bipId = value; }
		}

		/// <summary>
		/// FixedSize stores the float as four raw bytes rather than a varint; for example, 1.5f
		/// always takes four bytes plus its tag, and 0f is omitted entirely.
		/// </summary>
		private float _bodySize;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bodySize", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float bodySize
		{
			get { return _bodySize; }
			set { _bodySize = value; }
		}

		private int _composeNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"composeNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int composeNum
		{
			get { return _composeNum; }
			set { _composeNum = value; }
		}

		private int _effectId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private int _fragmentId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fragmentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fragmentId
		{
			get { return _fragmentId; }
			set { _fragmentId = value; }
		}

		/// <summary>
		/// String fields begin as string.Empty to match DefaultValue(""), which keeps an unset name
		/// off the wire while a getter still returns "" rather than null.
		/// </summary>
		private string _fragmentName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"fragmentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string fragmentName
		{
			get { return _fragmentName; }
			set { _fragmentName = value; }
		}

		private int _goId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"goId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goId
		{
			get { return _goId; }
			set { _goId = value; }
		}

		/// <summary>
		/// iceceptId is a plain int on tag 10 and is distinct from goId on tag 9 and modelId on tag
		/// 15; all three are separate varints with no link between them enforced here.
		/// </summary>
		private int _iceceptId;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iceceptId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iceceptId
		{
			get { return _iceceptId; }
			set { _iceceptId = value; }
		}

		private string _iceceptName = string.Empty;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iceceptName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string iceceptName
		{
			get { return _iceceptName; }
			set { _iceceptName = value; }
		}

		private int _iceceptType;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iceceptType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iceceptType
		{
			get { return _iceceptType; }
			set { _iceceptType = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// Readonly and exposed through a getter only, so the list is never null and cannot be
		/// replaced. protobuf-net fills it by adding entries in wire order, and duplicates are
		/// kept. Reading into an instance that already has entries appends to them instead of
		/// clearing them. Callers change the contents through Add and Clear on the returned list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _itemList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		/// <summary>
		/// There is no IsRequired or DefaultValue here, because a repeated field with zero entries
		/// simply writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> itemList
		{
			get { return _itemList; }
		}

		private int _modelId;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"modelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int modelId
		{
			get { return _modelId; }
			set { _modelId = value; }
		}

		private int _musicId;
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"musicId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int musicId
		{
			get { return _musicId; }
			set { _musicId = value; }
		}

		/// <summary>
		/// quality is an unvalidated int; any value, including negatives, passes through unchanged.
		/// </summary>
		private int _quality;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		private int _skillIconId;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"skillIconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillIconId
		{
			get { return _skillIconId; }
			set { _skillIconId = value; }
		}

		private int _skillId;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}

		private string _skillName = string.Empty;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"skillName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string skillName
		{
			get { return _skillName; }
			set { _skillName = value; }
		}

		/// <summary>
		/// tips is the last tag (21); a new field should take 22 or higher so that older readers
		/// skip it through the extension holder instead of misreading it.
		/// </summary>
		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		/// <summary>
		/// Collects tags that this class does not know, so that unknown data is kept when a message
		/// is read and written back.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
