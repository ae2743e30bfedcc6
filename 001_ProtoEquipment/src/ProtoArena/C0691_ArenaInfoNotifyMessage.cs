/*
 * Defines two optional varint ints, score at tag 1 and time at tag 2, as the whole contract.
 * Either one left at zero is skipped when writing, and an absent tag decodes as zero.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0691_ArenaInfoNotifyMessage")]
	public class C0691_ArenaInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0691_ArenaInfoNotifyMessage() {}

		private int _score;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private int _time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time
		{
			get { return _time; }
			set { _time = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so the method is reached only through IExtensible. It
		/// delegates to protobuf-net's shared helper, which fills the extensionObject field.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
