/*
 * Panel response with issue options, issue counters, a list of enemies, int reward options, a tax
 * and an hour value as fields 1 to 7. Each consume entry pairs a goods cost with a reward and a
 * wantedType. C1222_EnemyIssueWantedReqMessage also carries a wantedType and an int reward.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1220_EnemyPanelRespMessage")]
	public class C1220_EnemyPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1220_EnemyPanelRespMessage() {}

		/// <summary>
		/// Each EnemyIssueConsumeItem is written as its own length-delimited field-1 entry, in list
		/// order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoEnemy.EnemyIssueConsumeItem> _consumes = new global::System.Collections.Generic.List<global::ProtoEnemy.EnemyIssueConsumeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"consumes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoEnemy.EnemyIssueConsumeItem> consumes
		{
			get { return _consumes; }
		}

		/// <summary>
		/// currentIssueTimes and maxIssueTimes are independent fields, and nothing in this class
		/// keeps the current count at or below the max.
		/// </summary>
		private int _currentIssueTimes;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentIssueTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentIssueTimes
		{
			get { return _currentIssueTimes; }
			set { _currentIssueTimes = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoEnemy.EnemyBaseItem> _enemies = new global::System.Collections.Generic.List<global::ProtoEnemy.EnemyBaseItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"enemies", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoEnemy.EnemyBaseItem> enemies
		{
			get { return _enemies; }
		}

		private int _maxIssueTimes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxIssueTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxIssueTimes
		{
			get { return _maxIssueTimes; }
			set { _maxIssueTimes = value; }
		}

		/// <summary>
		/// Repeated int without IsPacked, so there is one key per value. For example, options 1, 2,
		/// 3 write 0x28 0x01 0x28 0x02 0x28 0x03.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _rewardOptions = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(5, Name=@"rewardOptions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> rewardOptions
		{
			get { return _rewardOptions; }
		}

		/// <summary>
		/// tax and wantedHour are plain varint ints with zero left out, so a reader gets 0 both
		/// when the sender set 0 and when it sent nothing.
		/// </summary>
		private int _tax;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tax
		{
			get { return _tax; }
			set { _tax = value; }
		}

		private int _wantedHour;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"wantedHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wantedHour
		{
			get { return _wantedHour; }
			set { _wantedHour = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
