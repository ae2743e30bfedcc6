/*
 * Links an integer skill id to a TokenAndGoodsItem and an integer index in a three-field
 * protobuf-net message. liteItem stays null when tag 2 is absent, and index reads as 0 when it was
 * not sent.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingSkillItem")]
	public class ShapeShiftingSkillItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingSkillItem() {}

		private int _skillId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"skillId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int skillId
		{
			get { return _skillId; }
			set { _skillId = value; }
		}
		private ProtoGoodsCommon.TokenAndGoodsItem _liteItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"liteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem liteItem
		{
			get { return _liteItem; }
			set { _liteItem = value; }
		}

		/// <summary>
		/// Tag 3 is declared after liteItem, but field order in the bytes does not matter on read
		/// because protobuf-net matches each field by its tag number.
		/// </summary>
		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
