/*
 * A protobuf-net message with a title string, an optional nested ShapeItem from ProtoCommon and a
 * content string under tags 1 to 3; QuestDialogItem uses it as its bullet field.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestDialogBulletItem")]
	public class QuestDialogBulletItem : global::ProtoBuf.IExtensible
	{
		public QuestDialogBulletItem() {}

		private string _title = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}
		/// <summary>
		/// This is null by default and omitted when null, so a decoded bullet without tag 2 has no
		/// shape, and callers must check for null before use.
		/// </summary>
		private ProtoCommon.ShapeItem _shape;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shape
		{
			get { return _shape; }
			set { _shape = value; }
		}
		/// <summary>
		/// Empty strings are skipped on write, so a bullet with only content set is encoded as key
		/// byte 26 followed by the length-prefixed content bytes.
		/// </summary>
		private string _content = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
