using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketMultiTargetCondItem")]
	public class MarketMultiTargetCondItem : global::ProtoBuf.IExtensible
	{
		public MarketMultiTargetCondItem() {}

		private int _icon = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		/// <summary>
		/// curTimes and timesMax are sent as independent integers. Nothing here keeps curTimes at
		/// or below timesMax, so, for example, curTimes 3 with timesMax 2 round-trips unchanged.
		/// </summary>
		private int _curTimes = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curTimes
		{
			get { return _curTimes; }
			set { _curTimes = value; }
		}
		/// <summary>
		/// A timesMax of 0 is omitted and reads back as 0, so any code dividing by it has to guard
		/// against zero.
		/// </summary>
		private int _timesMax = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"timesMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timesMax
		{
			get { return _timesMax; }
			set { _timesMax = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		private int _forwardId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"forwardId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forwardId
		{
			get { return _forwardId; }
			set { _forwardId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
