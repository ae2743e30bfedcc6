/*
 * Describes one title: three bools, a title id, name and text fields, a repeated list of attribute
 * items and an optional nested TitleEffectItem. It is reached through TitleBaseItem's list and
 * through C0647_TitleDataNotifyMessage. Every false, 0 or empty scalar is omitted on write and
 * reads back as its field initializer's value.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TitleItem")]
	public class TitleItem : global::ProtoBuf.IExtensible
	{
		public TitleItem() {}

		private bool _flag = default(bool);
		/// <summary>
		/// flag, undisplayed and wearFlag are independent bools; the type does not stop any
		/// combination, such as undisplayed and wearFlag both true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool flag
		{
			get { return _flag; }
			set { _flag = value; }
		}
		private bool _undisplayed = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"undisplayed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool undisplayed
		{
			get { return _undisplayed; }
			set { _undisplayed = value; }
		}
		private string _leftName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string leftName
		{
			get { return _leftName; }
			set { _leftName = value; }
		}
		private bool _wearFlag = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"wearFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool wearFlag
		{
			get { return _wearFlag; }
			set { _wearFlag = value; }
		}
		private int _titleId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}
		/// <summary>
		/// The bytes on the wire use tag 6 alone; the Name value detial only labels the field in
		/// the contract.
		/// </summary>
		private string _detial = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"detial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detial
		{
			get { return _detial; }
			set { _detial = value; }
		}
		/// <summary>
		/// overTime is a string, not a number or DateTime, and nothing here parses it.
		/// </summary>
		private string _overTime = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"overTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string overTime
		{
			get { return _overTime; }
			set { _overTime = value; }
		}
		/// <summary>
		/// Repeated ProtoCommon.AttriTypeValueItem entries under tag 8, each written as its own key
		/// 0x42 record; with no setter, decoding appends to the existing list, and an empty list
		/// adds no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}
		private string _titleName = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"titleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string titleName
		{
			get { return _titleName; }
			set { _titleName = value; }
		}
		private TitleEffectItem _titleEffectItem;
		/// <summary>
		/// Tag 10 uses key byte 0x52 (10 shifted left 3, plus wire type 2); keys stay one byte up
		/// to tag 15. The property stays null unless the sender included it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"titleEffectItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TitleEffectItem titleEffectItem
		{
			get { return _titleEffectItem; }
			set { _titleEffectItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
