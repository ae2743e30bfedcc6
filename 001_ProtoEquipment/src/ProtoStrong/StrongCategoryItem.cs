/*
 * Describes one category entry in the list of C1555_StrongPanelRespMessage: a name, an icon id and
 * a category id under tags 1 to 3. Its categoryId has the same name and int type as
 * C1556_StrongCategoryDetailReqMessage.categoryId and
 * C1555_StrongPanelRespMessage.selectCategoryId.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StrongCategoryItem")]
	public class StrongCategoryItem : global::ProtoBuf.IExtensible
	{
		public StrongCategoryItem() {}

		/// <summary>
		/// Starts as an empty string, so an instance decoded without tag 1 gives an empty name
		/// rather than null.
		/// </summary>
		private string _categoryName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"categoryName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string categoryName
		{
			get { return _categoryName; }
			set { _categoryName = value; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private int _categoryId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"categoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int categoryId
		{
			get { return _categoryId; }
			set { _categoryId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
