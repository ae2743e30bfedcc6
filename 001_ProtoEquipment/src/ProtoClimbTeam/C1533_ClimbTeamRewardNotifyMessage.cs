/*
 * Holds eight tagged members that protobuf-net reads and writes by tag number: a float wait time,
 * two lists of GoodsBaseItem, a failTips string, an isLeader flag, the layer and maxLayer ints and
 * a type int, numbered in the alphabetical order of their names. Scalar members still at their
 * default of zero, false or empty are not written. A receiver therefore reads the same value
 * whether the sender set the default or left the member out.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1533_ClimbTeamRewardNotifyMessage")]
	public class C1533_ClimbTeamRewardNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1533_ClimbTeamRewardNotifyMessage() {}

		/// <summary>
		/// Tag 1 is a 32-bit float sent as four fixed bytes after its tag byte, so 0.5 and 100000
		/// cost the same five bytes.
		/// </summary>
		private float _continueWaitTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"continueWaitTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float continueWaitTime
		{
			get { return _continueWaitTime; }
			set { _continueWaitTime = value; }
		}

		/// <summary>
		/// The list is created once and has no setter, so callers fill it in place. protobuf-net
		/// adds each decoded element to this same list, and an empty list writes nothing at all.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _extraRewardItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"extraRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> extraRewardItem
		{
			get { return _extraRewardItem; }
		}

		private string _failTips = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"failTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failTips
		{
			get { return _failTips; }
			set { _failTips = value; }
		}

		private bool _isLeader;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isLeader", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isLeader
		{
			get { return _isLeader; }
			set { _isLeader = value; }
		}

		private int _layer;
		/// <summary>
		/// TwosComplement sends the int as a plain varint: a layer of 3 takes one byte after the
		/// tag, while a negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int layer
		{
			get { return _layer; }
			set { _layer = value; }
		}

		private int _maxLayer;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLayer
		{
			get { return _maxLayer; }
			set { _maxLayer = value; }
		}

		/// <summary>
		/// Tag 7 holds the second list, built and decoded the same way as extraRewardItem at tag 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardItem
		{
			get { return _rewardItem; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Keeps fields whose tags this class does not declare, so they survive a decode and
		/// re-encode. The object is only created when asked for with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
