/*
 * Reports a 1v1 result as three optional scalars: two varint integers, honor and score, on tags 1
 * and 2, and a win flag on tag 3.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2105_FourSeasPre1V1ResultNotifyMessage")]
	public class C2105_FourSeasPre1V1ResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2105_FourSeasPre1V1ResultNotifyMessage() {}

		private int _honor;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int honor
		{
			get { return _honor; }
			set { _honor = value; }
		}

		/// <summary>
		/// A score of 300 needs two value bytes: 0x10 0xAC 0x02.
		/// </summary>
		private int _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// A bool is a one-byte varint, so true goes out as 0x18 0x01, while false is omitted and
		/// reads back as false, the same as a missing field.
		/// </summary>
		private bool _win;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool win
		{
			get { return _win; }
			set { _win = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
