/*
 * Describes one entry with a name, a score, a nested ShapeItem and an id, each an optional
 * protobuf field. Values equal to their DefaultValue attribute are skipped when writing, and the
 * field initializers restore them when reading.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchThreeMonsterItem")]
	public class MatchThreeMonsterItem : global::ProtoBuf.IExtensible
	{
		public MatchThreeMonsterItem() {}

		private string _monsterName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"monsterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string monsterName
		{
			get { return _monsterName; }
			set { _monsterName = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// Stays null until set or decoded, and a null shapeItem is not written and reads back as
		/// null, so readers must check it before use.
		/// </summary>
		private ProtoCommon.ShapeItem _shapeItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		private int _monsterId = default(int);
		/// <summary>
		/// Tag 4 fixes this field's wire identity, not its place in the source, so renumbering
		/// breaks existing peers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"monsterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int monsterId
		{
			get { return _monsterId; }
			set { _monsterId = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare, so they survive a decode and
		/// re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
