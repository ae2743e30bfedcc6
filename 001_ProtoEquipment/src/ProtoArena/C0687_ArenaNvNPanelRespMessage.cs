/*
 * Panel response with eleven optional fields. activityName is a string on tag 1 and hallOfFameInfo
 * is a nested ProtoArena.HallOfFameInfoItem on tag 5. The other nine (arenaType, curHonor, curWin,
 * integral, matchTime, maxHonor, maxWin, remainTime, shopId) are varint ints on the remaining tags
 * up to 11. A scalar at its default is left off the wire, so with every counter at 0 only
 * activityName and the nested item are written, if set.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0687_ArenaNvNPanelRespMessage")]
	public class C0687_ArenaNvNPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0687_ArenaNvNPanelRespMessage() {}

		private string _activityName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activityName
		{
			get { return _activityName; }
			set { _activityName = value; }
		}

		private int _arenaType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"arenaType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int arenaType
		{
			get { return _arenaType; }
			set { _arenaType = value; }
		}

		/// <summary>
		/// curHonor and maxHonor travel as two independent ints and are sent as given, e.g.
		/// curHonor 30 with maxHonor 100. Any bound between them is left to the code that fills
		/// them.
		/// </summary>
		private int _curHonor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curHonor
		{
			get { return _curHonor; }
			set { _curHonor = value; }
		}

		/// <summary>
		/// curWin and maxWin follow the same pattern as the honor pair; a curWin of 0 is not
		/// written.
		/// </summary>
		private int _curWin;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curWin
		{
			get { return _curWin; }
			set { _curWin = value; }
		}

		/// <summary>
		/// Starts as default(HallOfFameInfoItem), which is null for a class type, has no
		/// DefaultValue, and is written only when set. It is length-delimited, so its own fields
		/// nest inside tag 5.
		/// </summary>
		private global::ProtoArena.HallOfFameInfoItem _hallOfFameInfo = default(global::ProtoArena.HallOfFameInfoItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hallOfFameInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoArena.HallOfFameInfoItem hallOfFameInfo
		{
			get { return _hallOfFameInfo; }
			set { _hallOfFameInfo = value; }
		}

		private int _integral;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int integral
		{
			get { return _integral; }
			set { _integral = value; }
		}

		/// <summary>
		/// matchTime and remainTime are plain ints with no unit recorded here. 0 is not sent, so a
		/// zero remainTime reads the same as one that was never set.
		/// </summary>
		private int _matchTime;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"matchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTime
		{
			get { return _matchTime; }
			set { _matchTime = value; }
		}

		private int _maxHonor;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"maxHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxHonor
		{
			get { return _maxHonor; }
			set { _maxHonor = value; }
		}

		private int _maxWin;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxWin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxWin
		{
			get { return _maxWin; }
			set { _maxWin = value; }
		}

		private int _remainTime;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private int _shopId;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
