/*
 * Bundles a text field, four int counters and a nested ProtoGamePlay.SkillItem into one
 * protobuf-net message with tags 1 to 6. Scalars equal to their defaults are skipped on write. The
 * nested message is written only when the reference is set, as a length-delimited block under tag
 * 3.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmortalStarDataItem")]
	public class ImmortalStarDataItem : global::ProtoBuf.IExtensible
	{
		public ImmortalStarDataItem() {}

		private string _effects = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string effects
		{
			get { return _effects; }
			set { _effects = value; }
		}

		private int _num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// There is no DefaultValue attribute here, and the field starts as null. A message without
		/// tag 3 leaves it null, so readers must check it before use.
		/// </summary>
		private global::ProtoGamePlay.SkillItem _skillItem = default(global::ProtoGamePlay.SkillItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGamePlay.SkillItem skillItem
		{
			get { return _skillItem; }
			set { _skillItem = value; }
		}

		/// <summary>
		/// Ints use TwosComplement, the plain varint form: a star of 3 becomes the two bytes 0x20
		/// 0x03 under tag 4, whereas any negative number costs ten bytes.
		/// </summary>
		private int _star;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}

		private int _starLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int starLevel
		{
			get { return _starLevel; }
			set { _starLevel = value; }
		}

		private int _starMaxLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"starMaxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int starMaxLevel
		{
			get { return _starMaxLevel; }
			set { _starMaxLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
