/*
 * Defines a protobuf-net message with ten tagged fields: six integers, a string, a bool, a
 * repeated list of ZssxRewardItem and a single nested TokenAndGoodsItem. The list rewardAllItems
 * has no setter and is filled in place. By contrast, rewardList holds one nested object, not a
 * collection, and has a setter.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4008_ActivityZssxPanelRespMessage")]
	public class C4008_ActivityZssxPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C4008_ActivityZssxPanelRespMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		/// <summary>
		/// Tags 1 and 2 are varints; a curWave of 0 is left out, the same as an absent field.
		/// </summary>
		private int _curWave;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curWave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curWave
		{
			get { return _curWave; }
			set { _curWave = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// A bool with DataFormat.Default is a varint of 0 or 1 under key byte 0x20. False equals
		/// the default and is not written, so only true ever appears on the wire.
		/// </summary>
		private bool _flag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		private int _instanceId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		private int _matchInstanceId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"matchInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchInstanceId
		{
			get { return _matchInstanceId; }
			set { _matchInstanceId = value; }
		}

		/// <summary>
		/// Tags 5 to 7 are independent varints, each omitted when 0, so a body carrying only
		/// matchTimes = 2 is 0x38 0x02 and the other two read back as 0.
		/// </summary>
		private int _matchTimes;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"matchTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTimes
		{
			get { return _matchTimes; }
			set { _matchTimes = value; }
		}

		/// <summary>
		/// Repeated tag-8 entries with key byte 0x42 each. There is no setter, so deserializing
		/// into an existing instance appends to any items already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.ZssxRewardItem> _rewardAllItems = new global::System.Collections.Generic.List<global::ProtoActivity.ZssxRewardItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"rewardAllItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.ZssxRewardItem> rewardAllItems
		{
			get { return _rewardAllItems; }
		}

		/// <summary>
		/// A single nested message under tag 9 (key byte 0x4A) that starts at
		/// default(TokenAndGoodsItem); reading a body without tag 9 leaves that starting value in
		/// place.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _rewardList = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

		/// <summary>
		/// Tag 10 uses key byte 0x50; a status of 0 is omitted.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
