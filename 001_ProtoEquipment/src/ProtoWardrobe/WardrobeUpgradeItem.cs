/*
 * Upgrade record nested in both the 1420 notification and the 1421 reply. It holds a repeated list
 * of attribute entries at tag 1, a level at tag 2 and an optional token record at tag 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoWardrobe
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WardrobeUpgradeItem")]
	public class WardrobeUpgradeItem : global::ProtoBuf.IExtensible
	{
		public WardrobeUpgradeItem() {}

		/// <summary>
		/// Getter-only and created with the object. The deserializer adds each tag 1 entry to it in
		/// wire order, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> attrItem
		{
			get { return _attrItem; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Null unless tag 3 was present on the wire or a caller set it.
		/// </summary>
		private ProtoCommon.TokenTypeValueItem _tokenItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
