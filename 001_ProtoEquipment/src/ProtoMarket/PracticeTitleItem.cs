/*
 * Holds a three-field protobuf-net message: an int itemId, a bool hint and a string title,
 * numbered 1 to 3. Each field's declared default is its type's zero value, so false, 0 and an
 * empty string are not written and come back as those same values.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PracticeTitleItem")]
	public class PracticeTitleItem : global::ProtoBuf.IExtensible
	{
		public PracticeTitleItem() {}

		private int _itemId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemId
		{
			get { return _itemId; }
			set { _itemId = value; }
		}
		private bool _hint = default(bool);
		/// <summary>
		/// Field 2 is a varint bool: true is written as 0x10 0x01, while false is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hint", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hint
		{
			get { return _hint; }
			set { _hint = value; }
		}
		private string _title = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
