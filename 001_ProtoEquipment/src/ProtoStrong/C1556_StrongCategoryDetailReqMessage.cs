/*
 * Holds one optional varint field, categoryId under tag 1. C1556_StrongCategoryDetailRespMessage
 * carries a categoryId under the same tag.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1556_StrongCategoryDetailReqMessage")]
	public class C1556_StrongCategoryDetailReqMessage : global::ProtoBuf.IExtensible
	{
		public C1556_StrongCategoryDetailReqMessage() {}

		private int _categoryId = default(int);
		/// <summary>
		/// A categoryId of 0 equals the default and is not sent, so the receiver cannot tell it
		/// from an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"categoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
