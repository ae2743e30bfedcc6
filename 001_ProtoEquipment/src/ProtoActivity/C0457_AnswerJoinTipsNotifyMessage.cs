/*
 * Defines a protobuf-net message with a bool under tag 1, an int under tag 2 and a string under
 * tag 3. All three are optional and are left off the wire when they equal their defaults.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0457_AnswerJoinTipsNotifyMessage")]
	public class C0457_AnswerJoinTipsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0457_AnswerJoinTipsNotifyMessage() {}

		private bool _over;
		/// <summary>
		/// A true value goes out as the two bytes 08 01, the key for field 1 with wire type 0
		/// followed by the value. A false value equals the default and is not written, so an empty
		/// message reads back as false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"over", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool over
		{
			get { return _over; }
			set { _over = value; }
		}

		private int _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// An empty string is not written, and a missing tag 3 reads back as the empty string set
		/// here.
		/// </summary>
		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
