/*
 * Describes how a title is drawn: an id, its text, an effect id, a font size, three colour strings
 * and a background image id, all optional. The same type is nested inside TitleItem under tag 10
 * and inside ProtoTml's UiItem under tag 6, so any change to its tags affects both messages.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TitleEffectItem")]
	public class TitleEffectItem : global::ProtoBuf.IExtensible
	{
		public TitleEffectItem() {}

		private int _titleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}
		/// <summary>
		/// The display text travels as a length-prefixed UTF-8 string; a two-character name at
		/// three bytes per character costs the key 0x12, one length byte of 6 and six bytes, eight
		/// in all.
		/// </summary>
		private string _titleName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string titleName
		{
			get { return _titleName; }
			set { _titleName = value; }
		}
		private int _titleEffectId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"titleEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleEffectId
		{
			get { return _titleEffectId; }
			set { _titleEffectId = value; }
		}
		/// <summary>
		/// fontSize is a signed int with no range check here; a size of 24 takes key 0x20 and one
		/// byte, 0x18.
		/// </summary>
		private int _fontSize = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fontSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fontSize
		{
			get { return _fontSize; }
			set { _fontSize = value; }
		}
		/// <summary>
		/// Colours are kept as raw strings; nothing in this type parses them, so their format is
		/// whatever the sender and the consumer agree on.
		/// </summary>
		private string _titleColor = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"titleColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string titleColor
		{
			get { return _titleColor; }
			set { _titleColor = value; }
		}
		private string _gradualColor = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gradualColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gradualColor
		{
			get { return _gradualColor; }
			set { _gradualColor = value; }
		}
		private string _strokeColor = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strokeColor", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strokeColor
		{
			get { return _strokeColor; }
			set { _strokeColor = value; }
		}
		/// <summary>
		/// Although named as an id, backImageId is a string, written under tag 8 with key 0x42.
		/// </summary>
		private string _backImageId = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"backImageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string backImageId
		{
			get { return _backImageId; }
			set { _backImageId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
