/*
 * Carries command 1556 as a protobuf-net message: a categoryId under tag 1 and a list of
 * StrongItemItem entries under tag 2. Each of those entries nests optional StarDisplayItem and
 * ScoreDisplayItem messages.
 */
using System;
using System.Collections.Generic;
namespace ProtoStrong
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1556_StrongCategoryDetailRespMessage")]
	public class C1556_StrongCategoryDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C1556_StrongCategoryDetailRespMessage() {}

		private int _categoryId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"categoryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int categoryId
		{
			get { return _categoryId; }
			set { _categoryId = value; }
		}
		/// <summary>
		/// Get-only and created eagerly, so callers never get null from the getter. Decoded entries
		/// are appended in their wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<StrongItemItem> _itemList = new global::System.Collections.Generic.List<StrongItemItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<StrongItemItem> itemList
		{
			get { return _itemList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
