/*
 * Response message holding a quest id and questType as ints, the quest as a nested QuestBaseItem,
 * and a freeRefreshTimes count, under tags 1 to 4.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0451_QuestRepeatPanelRespMessage")]
	public class C0451_QuestRepeatPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0451_QuestRepeatPanelRespMessage() {}

		/// <summary>
		/// questId and item are separate fields, so questId can arrive while item is null.
		/// </summary>
		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
		private int _questType = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"questType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questType
		{
			get { return _questType; }
			set { _questType = value; }
		}
		/// <summary>
		/// item has no initializer and DefaultValue(null), so a null item is not sent and an absent
		/// tag 3 reads back as null.
		/// </summary>
		private QuestBaseItem _item;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestBaseItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		/// <summary>
		/// freeRefreshTimes is a signed int; at 0 it is omitted, and a negative number still
		/// round-trips, encoded in ten bytes.
		/// </summary>
		private int _freeRefreshTimes = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"freeRefreshTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int freeRefreshTimes
		{
			get { return _freeRefreshTimes; }
			set { _freeRefreshTimes = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
