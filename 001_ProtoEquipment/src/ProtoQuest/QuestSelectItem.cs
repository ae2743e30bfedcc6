/*
 * Carries one selectable option of a quest condition as a protobuf-net message: an option string,
 * a times count and an optional nested dialog item, each under its own field tag. Fields that hold
 * their default value are not written, and tags the class does not declare are kept in the
 * extension object when read.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestSelectItem")]
	public class QuestSelectItem : global::ProtoBuf.IExtensible
	{
		public QuestSelectItem() {}

		/// <summary>
		/// The initializer and the DefaultValue are both the empty string. An absent tag leaves the
		/// field at its initializer, and an empty value is not written, so the two cases read back
		/// the same.
		/// </summary>
		private string _option = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"option", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string option
		{
			get { return _option; }
			set { _option = value; }
		}
		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private QuestDialogItem _dialogItem;
		/// <summary>
		/// Written as a length-prefixed nested message. The field stays null when tag 3 is absent,
		/// so reading its members needs a null check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dialogItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestDialogItem dialogItem
		{
			get { return _dialogItem; }
			set { _dialogItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
