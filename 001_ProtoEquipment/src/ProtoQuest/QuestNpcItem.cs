/*
 * A protobuf-net message describing an npc with a nested ShapeItem, a float rate, an int height
 * and a name string under tags 1 to 4; a default instance encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QuestNpcItem")]
	public class QuestNpcItem : global::ProtoBuf.IExtensible
	{
		public QuestNpcItem() {}

		private global::ProtoCommon.ShapeItem _otherNpcItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"otherNpcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoCommon.ShapeItem otherNpcItem
		{
			get { return _otherNpcItem; }
			set { _otherNpcItem = value; }
		}
		/// <summary>
		/// FixedSize stores the float as four bytes after key byte 21. A value of 0.0 equals the
		/// default and is omitted, while a value such as 1.5 costs five bytes in total.
		/// </summary>
		private float _npcTalkResRate = default(float);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"npcTalkResRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float npcTalkResRate
		{
			get { return _npcTalkResRate; }
			set { _npcTalkResRate = value; }
		}
		/// <summary>
		/// This is encoded as a varint, so heights under 128 take one byte after key byte 24, while
		/// negative heights take ten.
		/// </summary>
		private int _npcTalkResHeight = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcTalkResHeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int npcTalkResHeight
		{
			get { return _npcTalkResHeight; }
			set { _npcTalkResHeight = value; }
		}

		/// <summary>
		/// An empty name is skipped on write, and a decoded message without tag 4 keeps the
		/// empty-string initializer.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
