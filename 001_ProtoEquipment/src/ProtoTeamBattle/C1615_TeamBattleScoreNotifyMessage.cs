/*
 * Holds the four values of one score notification as a protobuf-net contract: a remaining time, a
 * score string and two counts. protobuf-net builds it through the empty constructor, then fills
 * each property by its field number, and serializing walks the same numbers. Every member has a
 * DefaultValue that matches its initial value, so a value left at 0 or "" is not written and reads
 * back as that same default.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1615_TeamBattleScoreNotifyMessage")]
	public class C1615_TeamBattleScoreNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1615_TeamBattleScoreNotifyMessage() {}

		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		/// <summary>
		/// Tagged as field 2 with the length-delimited wire type, so its key byte is 2*8+2 = 18; a
		/// null string is not written.
		/// </summary>
		private string _overScore = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"overScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string overScore
		{
			get { return _overScore; }
			set { _overScore = value; }
		}
		private int _selfNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"selfNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selfNum
		{
			get { return _selfNum; }
			set { _selfNum = value; }
		}
		private int _targetNum = default(int);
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
