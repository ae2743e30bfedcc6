using System;
using System.Collections.Generic;
namespace ProtoTransit
{
	/// <summary>
	/// Response message for the transit panel. It holds an instance id, the role level, a pass
	/// flag, a current and a next stage description, a list of description entries and a goods
	/// item. The two stage members share the TransitStageInfoItem type and each may be null. The
	/// description list is always present but may be empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2630_TransitPanelRespMessage")]
	public class C2630_TransitPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2630_TransitPanelRespMessage() {}

		private int _trailInstanceId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"trailInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int trailInstanceId
		{
			get { return _trailInstanceId; }
			set { _trailInstanceId = value; }
		}
		private int _roleLevel = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}
		/// <summary>
		/// The bool defaults to false and is encoded only when true, so an absent field and a sent
		/// false read the same.
		/// </summary>
		private bool _passTrail = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"passTrail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool passTrail
		{
			get { return _passTrail; }
			set { _passTrail = value; }
		}
		/// <summary>
		/// Nested message under tag 4. Null means nothing was sent, so readers must check for null
		/// before using its fields.
		/// </summary>
		private TransitStageInfoItem _curStageInfo;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curStageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TransitStageInfoItem curStageInfo
		{
			get { return _curStageInfo; }
			set { _curStageInfo = value; }
		}
		/// <summary>
		/// Same type as curStageInfo but under a separate tag, so the two stages decode into
		/// independent objects.
		/// </summary>
		private TransitStageInfoItem _nextStageInfo;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nextStageInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TransitStageInfoItem nextStageInfo
		{
			get { return _nextStageInfo; }
			set { _nextStageInfo = value; }
		}
		/// <summary>
		/// Read-only list that is filled in place, with each TransitUpDescItem on the wire appended
		/// in order. If none are sent, the list is empty rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TransitUpDescItem> _upDescItems = new global::System.Collections.Generic.List<TransitUpDescItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"upDescItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TransitUpDescItem> upDescItems
		{
			get { return _upDescItems; }
		}
		/// <summary>
		/// Goods item under tag 7, null when the sender leaves it out.
		/// </summary>
		private ProtoGoodsCommon.GoodsLiteItem _transitGoods;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"transitGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem transitGoods
		{
			get { return _transitGoods; }
			set { _transitGoods = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
