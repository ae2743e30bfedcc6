/*
 * Panel reply for hide-and-seek: two goods lists, activityReward and coupleReward, then six scalar
 * fields numbered 3 to 8. The reward lists here hold GoodsBaseItem directly, whereas the C1897
 * reply wraps its rewards in ActivityRewardItem with a have flag. Each scalar defaults to 0 or an
 * empty string and is omitted from the wire at that value, so a reader cannot tell a sent default
 * from an absent field.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1890_HideAndSeekPanelRespMessage")]
	public class C1890_HideAndSeekPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1890_HideAndSeekPanelRespMessage() {}

		/// <summary>
		/// Field 1 repeats once per goods item; reading adds into this existing list rather than
		/// replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _activityReward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"activityReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> activityReward
		{
			get { return _activityReward; }
		}

		/// <summary>
		/// Same handling as activityReward but under field 2; the two lists are told apart by field
		/// number alone, so swapping the numbers would swap their contents for a peer.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _coupleReward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"coupleReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> coupleReward
		{
			get { return _coupleReward; }
		}

		/// <summary>
		/// haveNum and maxNum are separate counts; nothing here relates them, so a haveNum above
		/// maxNum passes through unchanged.
		/// </summary>
		private int _haveNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"haveNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int haveNum
		{
			get { return _haveNum; }
			set { _haveNum = value; }
		}

		/// <summary>
		/// Free text; an empty string is omitted and reads back as empty, not null.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _maxNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		/// <summary>
		/// rankId, teamTargetId and teamTargetType are plain TwosComplement ints; 0 for any of them
		/// reads the same as the field being absent.
		/// </summary>
		private int _rankId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private int _teamTargetId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"teamTargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamTargetId
		{
			get { return _teamTargetId; }
			set { _teamTargetId = value; }
		}

		private int _teamTargetType;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"teamTargetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamTargetType
		{
			get { return _teamTargetType; }
			set { _teamTargetType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
