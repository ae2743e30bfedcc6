/*
 * A protobuf-net message for one dialog entry: a nested QuestNpcItem, an iSay flag, content text,
 * a voice id, a nested QuestDialogBulletItem, an npc description and an npc name resource id under
 * tags 1 to 7. Nested messages default to null and strings to empty, and any field at its default
 * is skipped on the wire, so a minimal entry with only content set carries one field.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestDialogItem")]
	public class QuestDialogItem : global::ProtoBuf.IExtensible
	{
		public QuestDialogItem() {}

		/// <summary>
		/// This holds a QuestNpcItem, whose own tag 1 is a ShapeItem that is also named
		/// otherNpcItem; the two properties share a name but not a type.
		/// </summary>
		private QuestNpcItem _otherNpcItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"otherNpcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestNpcItem otherNpcItem
		{
			get { return _otherNpcItem; }
			set { _otherNpcItem = value; }
		}
		/// <summary>
		/// False is not transmitted, so readers see false both when the sender chose it and when
		/// the sender left it unset.
		/// </summary>
		private bool _iSay = default(bool);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSay", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool iSay
		{
			get { return _iSay; }
			set { _iSay = value; }
		}
		private string _content = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string content
		{
			get { return _content; }
			set { _content = value; }
		}
		private int _voiceId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"voiceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int voiceId
		{
			get { return _voiceId; }
			set { _voiceId = value; }
		}
		/// <summary>
		/// This stays null unless tag 5 arrives, so the bullet's title, shape and content must only
		/// be read after a null check.
		/// </summary>
		private QuestDialogBulletItem _bullet;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"bullet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestDialogBulletItem bullet
		{
			get { return _bullet; }
			set { _bullet = value; }
		}
		private string _npcDesc = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"npcDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcDesc
		{
			get { return _npcDesc; }
			set { _npcDesc = value; }
		}
		private int _npcNameResId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"npcNameResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int npcNameResId
		{
			get { return _npcNameResId; }
			set { _npcNameResId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
