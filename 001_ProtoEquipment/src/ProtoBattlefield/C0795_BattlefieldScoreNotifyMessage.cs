/*
 * Score notice with four optional ints, selfKillNum, selfNum, selfScore and targetNum, at tags 1
 * to 4; each is a varint, and each value of 0 is left off the wire.
 */
namespace ProtoBattlefield
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0795_BattlefieldScoreNotifyMessage")]
	public class C0795_BattlefieldScoreNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0795_BattlefieldScoreNotifyMessage() {}

		/// <summary>
		/// Only present fields are written: with selfKillNum 3 and the rest 0 the message is two
		/// bytes, key 8 then value 3.
		/// </summary>
		private int _selfKillNum;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selfKillNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfKillNum
		{
			get { return _selfKillNum; }
			set { _selfKillNum = value; }
		}

		private int _selfNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"selfNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfNum
		{
			get { return _selfNum; }
			set { _selfNum = value; }
		}

		private int _selfScore;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"selfScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfScore
		{
			get { return _selfScore; }
			set { _selfScore = value; }
		}

		/// <summary>
		/// Each field decodes on its own, so a freshly decoded notice that carries only targetNum
		/// has the self fields at 0.
		/// </summary>
		private int _targetNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetNum
		{
			get { return _targetNum; }
			set { _targetNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
