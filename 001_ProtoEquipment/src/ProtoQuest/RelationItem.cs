/*
 * Holds one relation entry as a protobuf-net message: current and maximum counts, a nested NPC
 * item, prestige, a quest id, a reward figure and a tribe id, under tags 1 to 7. The integer
 * fields use varint encoding and are not written when zero, so a zero and a missing value read
 * back the same.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RelationItem")]
	public class RelationItem : global::ProtoBuf.IExtensible
	{
		public RelationItem() {}

		private int _curTime = default(int);
		/// <summary>
		/// TwosComplement writes a plain varint. Small non-negative values take one or two bytes,
		/// while any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curTime
		{
			get { return _curTime; }
			set { _curTime = value; }
		}
		private int _maxTime = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxTime
		{
			get { return _maxTime; }
			set { _maxTime = value; }
		}
		/// <summary>
		/// The field stays null unless tag 3 arrives. The DefaultValue of null means nothing is
		/// written for it while it is unset.
		/// </summary>
		private QuestRelationNpcItem _npcItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestRelationNpcItem npcItem
		{
			get { return _npcItem; }
			set { _npcItem = value; }
		}
		private int _prestige = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"prestige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int prestige
		{
			get { return _prestige; }
			set { _prestige = value; }
		}
		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
		private int _rewardIntimacy = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rewardIntimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardIntimacy
		{
			get { return _rewardIntimacy; }
			set { _rewardIntimacy = value; }
		}
		private int _tribeId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tribeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tribeId
		{
			get { return _tribeId; }
			set { _tribeId = value; }
		}

		/// <summary>
		/// The Extensible helper creates this object lazily, only when it is asked with
		/// createIfMissing set to true. It keeps fields whose tags this class does not declare, so
		/// they are written back on the next serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
