/*
 * Defines a protobuf-net message with an int under tag 1, a nested AnswerQuestionItem under tag 2,
 * an int under tag 3, a nested ActivityScoreItem under tag 4 and an int under tag 5. The nested
 * items stay null unless their tags are present.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0459_AnswerQuestionNotifyMessage")]
	public class C0459_AnswerQuestionNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0459_AnswerQuestionNotifyMessage() {}

		private int _mapId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}

		/// <summary>
		/// This field is not marked required, so a message without tag 2 still decodes and leaves
		/// this null.
		/// </summary>
		private global::ProtoActivity.AnswerQuestionItem _question = default(global::ProtoActivity.AnswerQuestionItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"question", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoActivity.AnswerQuestionItem question
		{
			get { return _question; }
			set { _question = value; }
		}

		/// <summary>
		/// As a worked example, a value of 300 is written as 18 AC 02. The key is (3 &lt;&lt; 3) |
		/// 0 = 0x18, and 300 splits into the varint bytes 0xAC (low seven bits with the
		/// continuation bit set) and 0x02.
		/// </summary>
		private int _questionResult;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"questionResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questionResult
		{
			get { return _questionResult; }
			set { _questionResult = value; }
		}

		/// <summary>
		/// Unlike the int score in C0456, this member is a nested message, so it is written
		/// length-prefixed under tag 4 only when non-null.
		/// </summary>
		private global::ProtoActivity.ActivityScoreItem _score = default(global::ProtoActivity.ActivityScoreItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoActivity.ActivityScoreItem score
		{
			get { return _score; }
			set { _score = value; }
		}

		private int _time;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown fields read from the wire are stored here and re-emitted when the message is
		/// written again. Passing false for createIfMissing returns null when none were stored.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
