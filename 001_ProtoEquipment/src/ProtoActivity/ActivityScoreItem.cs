/*
 * Protobuf-net message for an activity score, holding answered, total and correct counts at tags 1
 * to 3. Each count is an optional int that reads 0 when absent.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityScoreItem")]
	public class ActivityScoreItem : global::ProtoBuf.IExtensible
	{
		public ActivityScoreItem() {}

		/// <summary>
		/// The three counts are independent, and this class checks no relation between them. A
		/// ratio computed from them must handle a sumNumber of 0.
		/// </summary>
		private int _answerNumber;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"answerNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int answerNumber
		{
			get { return _answerNumber; }
			set { _answerNumber = value; }
		}

		private int _sumNumber;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sumNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sumNumber
		{
			get { return _sumNumber; }
			set { _sumNumber = value; }
		}

		private int _trueNumber;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"trueNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trueNumber
		{
			get { return _trueNumber; }
			set { _trueNumber = value; }
		}

		/// <summary>
		/// Unknown tags are kept here across a read and re-write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
