/*
 * Nested contract for one quest entry: condNum, curCondNum, questId and state as varint ints plus
 * a desc string, numbered as fields 1 to 5. It is the element type of
 * C1585_GuildRobQuestNotifyMessage.questItems.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRobQuestItem")]
	public class GuildRobQuestItem : global::ProtoBuf.IExtensible
	{
		public GuildRobQuestItem() {}

		/// <summary>
		/// No range or ordering rule links condNum and curCondNum here, so any pair of ints
		/// round-trips exactly as sent.
		/// </summary>
		private int _condNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condNum
		{
			get { return _condNum; }
			set { _condNum = value; }
		}

		private int _curCondNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curCondNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curCondNum
		{
			get { return _curCondNum; }
			set { _curCondNum = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _questId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}

		/// <summary>
		/// state is a bare int rather than an enum, so any value passes through unchanged; zero is
		/// omitted when written and reads back as zero.
		/// </summary>
		private int _state;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// Holds fields whose numbers this class does not declare so they can be re-emitted;
		/// GetExtensionObject creates the store only when createIfMissing is true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
