/*
 * Carries a notice with rank, score and remainTime as three optional ints under tags 1 to 3; each
 * is a varint and is skipped when it is 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoMelee
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0285_MeleeRankNotifyMessage")]
	public class C0285_MeleeRankNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0285_MeleeRankNotifyMessage() {}

		private int _rank = default(int);
		/// <summary>
		/// A rank of 0 is not sent and decodes as 0, so a reader cannot tell an explicit 0 from a
		/// missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _remainTime = default(int);
		/// <summary>
		/// A remainTime of 3600 encodes as key 24 followed by varint bytes 0x90 0x1C, three bytes
		/// in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
