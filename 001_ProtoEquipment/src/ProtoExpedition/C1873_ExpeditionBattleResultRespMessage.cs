/*
 * Carries the result of a battle stage: the current stage, an info text, two flags, a list of
 * goods rewards and a tip string. protobuf-net encodes each field under tags 1 to 6. Scalars that
 * equal their defaults are left out, and the reward list is filled in place.
 */
namespace ProtoExpedition
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1873_ExpeditionBattleResultRespMessage")]
	public class C1873_ExpeditionBattleResultRespMessage : global::ProtoBuf.IExtensible
	{
		public C1873_ExpeditionBattleResultRespMessage() {}

		private int _curStage;
		/// <summary>
		/// A stage of zero is the default and is not written, so zero and absent are
		/// indistinguishable.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curStage
		{
			get { return _curStage; }
			set { _curStage = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private bool _lastStage;
		/// <summary>
		/// The lastStage and win flags are separate and are not checked against each other; each
		/// decodes as false when absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lastStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool lastStage
		{
			get { return _lastStage; }
			set { _lastStage = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewards = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		/// <summary>
		/// The list has no setter; decoded reward items are appended to it, and an empty list sends
		/// nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewards
		{
			get { return _rewards; }
		}

		private bool _win;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool win
		{
			get { return _win; }
			set { _win = value; }
		}

		private string _winNotAutoTip = string.Empty;
		/// <summary>
		/// The tip string is independent of the win flag at the wire level, and an empty tip is
		/// omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"winNotAutoTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string winNotAutoTip
		{
			get { return _winNotAutoTip; }
			set { _winNotAutoTip = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
