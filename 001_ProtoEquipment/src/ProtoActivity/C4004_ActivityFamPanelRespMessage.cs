/*
 * Defines a protobuf-net message of eight fields that mixes scalars (three ints, a float and a
 * string) with a nested PointItem and two repeated lists whose element types come from the
 * ProtoCommon and ProtoGoodsCommon namespaces. Those referenced types must themselves be
 * serializable by protobuf-net for this message to serialize. The lists are filled in place, and
 * scalars and the string are dropped from the output when they hold their defaults.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4004_ActivityFamPanelRespMessage")]
	public class C4004_ActivityFamPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C4004_ActivityFamPanelRespMessage() {}

		/// <summary>
		/// Tags 1 and 2 are varints under key bytes 0x08 and 0x10; an id of 0 for either one is not
		/// written.
		/// </summary>
		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		private int _bipId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipId
		{
			get { return _bipId; }
			set { _bipId = value; }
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
		/// Repeated RoleOutwardItem records under tag 4, one length-delimited entry each; list
		/// order is kept on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _outwardList = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"outwardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> outwardList
		{
			get { return _outwardList; }
		}

		/// <summary>
		/// FixedSize float under key byte 0x2D (tag 5, wire type 5); a rate of 0.0 matches the
		/// default and is omitted.
		/// </summary>
		private float _outwardRate;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"outwardRate", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float outwardRate
		{
			get { return _outwardRate; }
			set { _outwardRate = value; }
		}

		/// <summary>
		/// Nested message under tag 6. It has no DefaultValue attribute and starts at
		/// default(PointItem), so if tag 6 is absent on read the property keeps that starting
		/// value.
		/// </summary>
		private global::ProtoCommon.PointItem _point = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem point
		{
			get { return _point; }
			set { _point = value; }
		}

		/// <summary>
		/// Tag 7 goods entries, one record per element with key byte 0x3A. The list is readonly, so
		/// it is created once per instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardList
		{
			get { return _rewardList; }
		}

		private int _shopId;
		/// <summary>
		/// Tag 8 varint under key byte 0x40; a shopId of 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
