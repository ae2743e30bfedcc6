using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketTargetItem")]
	public class MarketTargetItem : global::ProtoBuf.IExtensible
	{
		public MarketTargetItem() {}

		private int _condId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}
		/// <summary>
		/// A recvStatus of 0 is the default and is omitted from the wire.
		/// </summary>
		private int _recvStatus = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recvStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recvStatus
		{
			get { return _recvStatus; }
			set { _recvStatus = value; }
		}
		private string _condDesc = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"condDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condDesc
		{
			get { return _condDesc; }
			set { _condDesc = value; }
		}
		private ProtoCommon.TimesLimitItem _timesLimit;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timesLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TimesLimitItem timesLimit
		{
			get { return _timesLimit; }
			set { _timesLimit = value; }
		}
		/// <summary>
		/// No relation to requireSchedule is enforced; for example, currentSchedule 12 with
		/// requireSchedule 10 round-trips unchanged.
		/// </summary>
		private int _currentSchedule = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currentSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentSchedule
		{
			get { return _currentSchedule; }
			set { _currentSchedule = value; }
		}
		/// <summary>
		/// When requireSchedule is 0, which is also what a missing field 6 reads as, a progress
		/// ratio computed from these two would divide by zero.
		/// </summary>
		private int _requireSchedule = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"requireSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int requireSchedule
		{
			get { return _requireSchedule; }
			set { _requireSchedule = value; }
		}
		/// <summary>
		/// Never null. Each TokenAndGoodsItem is written as its own field-7 entry, so an empty list
		/// adds no bytes, and reading into a non-empty list appends to it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem> _rewardList = new global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoGoodsCommon.TokenAndGoodsItem> rewardList
		{
			get { return _rewardList; }
		}
		/// <summary>
		/// Null when field 8 is absent from the payload.
		/// </summary>
		private MarketTargetShapeItem _shape;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public MarketTargetShapeItem shape
		{
			get { return _shape; }
			set { _shape = value; }
		}

		/// <summary>
		/// Numbered 9 and declared after shape; a payload without field 9 reads as 0.
		/// </summary>
		private int _condType = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"condType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condType
		{
			get { return _condType; }
			set { _condType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
