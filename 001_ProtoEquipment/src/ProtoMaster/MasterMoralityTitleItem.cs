/*
 * Describes a title tied to a teacher level with five fields on tags 1 to 5: the level, a nested
 * TitleEffectItem, the teacher's name, an integer detail and a repeated list of attribute
 * type-value items. Scalars fall back to zero or "", the nested title to null and the list to
 * empty.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MasterMoralityTitleItem")]
	public class MasterMoralityTitleItem : global::ProtoBuf.IExtensible
	{
		public MasterMoralityTitleItem() {}

		private int _teacherLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"teacherLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teacherLevel
		{
			get { return _teacherLevel; }
			set { _teacherLevel = value; }
		}
		/// <summary>
		/// This field has no initializer, but the CLR default is null, which matches
		/// DefaultValue(null). A missing tag 2 leaves it null, and a null value is not written.
		/// </summary>
		private ProtoTitle.TitleEffectItem _titleItem;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoTitle.TitleEffectItem titleItem
		{
			get { return _titleItem; }
			set { _titleItem = value; }
		}
		/// <summary>
		/// Initialized to "" so a missing tag 3 never leaves it null. The string is length-prefixed
		/// UTF-8 on the wire.
		/// </summary>
		private string _teacherName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"teacherName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string teacherName
		{
			get { return _teacherName; }
			set { _teacherName = value; }
		}
		private int _detail = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int detail
		{
			get { return _detail; }
			set { _detail = value; }
		}
		/// <summary>
		/// A repeated field with a fixed list instance and no setter. Each tag-5 element read is
		/// appended in wire order. An empty list is not written at all, and receivers get an empty
		/// list rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
