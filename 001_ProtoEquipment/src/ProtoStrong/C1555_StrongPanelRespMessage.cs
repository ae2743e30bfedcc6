/*
 * Holds the protobuf-net payload of command 1555 in the ProtoStrong enum: a recommended battle
 * score, a list of StrongCategoryItem entries, a grade and a selected category id. The ints are
 * varint-encoded and skipped on the wire when zero. selectCategoryId is a plain int, and nothing
 * in this class ties it to any categoryId in categoryList.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1555_StrongPanelRespMessage")]
	public class C1555_StrongPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1555_StrongPanelRespMessage() {}

		private int _recommendBattleScore = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recommendBattleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recommendBattleScore
		{
			get { return _recommendBattleScore; }
			set { _recommendBattleScore = value; }
		}
		/// <summary>
		/// The list is created with the object and has no setter, so protobuf-net fills it by
		/// appending. Deserializing into an instance that already holds entries adds to them rather
		/// than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StrongCategoryItem> _categoryList = new global::System.Collections.Generic.List<StrongCategoryItem>();
		/// <summary>
		/// Each entry is written as its own length-prefixed tag-2 record, in list order; an empty
		/// list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"categoryList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StrongCategoryItem> categoryList
		{
			get { return _categoryList; }
		}
		private int _grade = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int grade
		{
			get { return _grade; }
			set { _grade = value; }
		}
		private int _selectCategoryId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"selectCategoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectCategoryId
		{
			get { return _selectCategoryId; }
			set { _selectCategoryId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
