/*
 * Holds the cast-related values that AnqiDataItem refers to through its castDataItem field:
 * current and next attribute increases, the current level, the next skill description and level, a
 * TokenAndGoodsItem and a SkillItem. All seven members are optional protobuf fields numbered 1 to
 * 7.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnqiCastDataItem")]
	public class AnqiCastDataItem : global::ProtoBuf.IExtensible
	{
		public AnqiCastDataItem() {}

		private int _castAttUp;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"castAttUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int castAttUp
		{
			get { return _castAttUp; }
			set { _castAttUp = value; }
		}

		/// <summary>
		/// Starts at the default of its type and stays there when field 2 is absent, so readers
		/// cannot assume it was filled in.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _castGoodsItem = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"castGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem castGoodsItem
		{
			get { return _castGoodsItem; }
			set { _castGoodsItem = value; }
		}

		private int _castLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"castLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int castLevel
		{
			get { return _castLevel; }
			set { _castLevel = value; }
		}

		/// <summary>
		/// Paired with castAttUp: field 1 carries the current value and field 4 the next one, each
		/// a plain varint, so 25 here is sent as tag 32 followed by byte 25.
		/// </summary>
		private int _nextCastAttUp;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nextCastAttUp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nextCastAttUp
		{
			get { return _nextCastAttUp; }
			set { _nextCastAttUp = value; }
		}

		private string _nextCastSkillDesc = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nextCastSkillDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nextCastSkillDesc
		{
			get { return _nextCastSkillDesc; }
			set { _nextCastSkillDesc = value; }
		}

		private int _nextCastSkillLevel;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"nextCastSkillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nextCastSkillLevel
		{
			get { return _nextCastSkillLevel; }
			set { _nextCastSkillLevel = value; }
		}

		/// <summary>
		/// Nested value under field 7; like castGoodsItem, it keeps its default when the field is
		/// absent.
		/// </summary>
		private global::ProtoGamePlay.SkillItem _skillItem = default(global::ProtoGamePlay.SkillItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"skillItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGamePlay.SkillItem skillItem
		{
			get { return _skillItem; }
			set { _skillItem = value; }
		}

		/// <summary>
		/// Unknown fields met while decoding are kept in this lazily created extension object,
		/// which lets them survive a decode and re-encode of the message.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
