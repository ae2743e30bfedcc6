/*
 * Defines a contract of two varint ints (tags 1 and 2) and a float (tag 3). Each field is optional
 * and omitted at its zero default, so a decoded message shows zero for anything not sent.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0696_ArenaDark1v1ResultNotifyMessage")]
	public class C0696_ArenaDark1v1ResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0696_ArenaDark1v1ResultNotifyMessage() {}

		private int _resultType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resultType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resultType
		{
			get { return _resultType; }
			set { _resultType = value; }
		}

		private int _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// FixedSize stores the float as four raw bytes whatever its value, unlike the varint ints
		/// above, whose size depends on magnitude and sign.
		/// </summary>
		private float _time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float time
		{
			get { return _time; }
			set { _time = value; }
		}

		/// <summary>
		/// Holds unknown tags so that re-encoding this message keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
