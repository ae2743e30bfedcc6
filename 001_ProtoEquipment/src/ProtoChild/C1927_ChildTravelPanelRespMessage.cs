/*
 * Response body for the travel panel: a list of ChildTravelAreaItem entries, the id, an optional
 * ChildTravelRewardItem, a seconds count and a list of travelHours integers. protobuf-net handles
 * the five members by tags 1 to 5, and a reader must treat rewardItem as possibly null and both
 * lists as possibly empty.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1927_ChildTravelPanelRespMessage")]
	public class C1927_ChildTravelPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1927_ChildTravelPanelRespMessage() {}

		/// <summary>
		/// Each ChildTravelAreaItem is written as its own length-delimited entry under key byte
		/// 0x0A; on read, the entries are appended to this readonly list in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAreaItem> _areaItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAreaItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"areaItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAreaItem> areaItems
		{
			get { return _areaItems; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoChild.ChildTravelRewardItem _rewardItem = default(global::ProtoChild.ChildTravelRewardItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildTravelRewardItem rewardItem
		{
			get { return _rewardItem; }
			set { _rewardItem = value; }
		}

		private int _seconds;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seconds
		{
			get { return _seconds; }
			set { _seconds = value; }
		}

		private readonly global::System.Collections.Generic.List<int> _travelHours = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// travelHours elements are not packed, so each int carries its own 0x28 key (tag 5, wire
		/// type 0); hours 2 and 8 become 0x28 0x02 0x28 0x08.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"travelHours", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> travelHours
		{
			get { return _travelHours; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
