/*
 * Response body for one travel area: its areaId, curTimes and finallyTimes counters, an optional
 * FinallyItem, the id and a list of ChildTravelAttributeOwnItem entries. Tags 1 to 6 follow the
 * alphabetical member order, and every scalar is optional, so absent counters read back as 0.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1929_ChildTravelAreaPanelRespMessage")]
	public class C1929_ChildTravelAreaPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1929_ChildTravelAreaPanelRespMessage() {}

		private int _areaId;
		/// <summary>
		/// Key byte 0x08 (tag 1, varint); areaId 12 is sent as 0x08 0x0C.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int areaId
		{
			get { return _areaId; }
			set { _areaId = value; }
		}

		private int _curTimes;
		/// <summary>
		/// curTimes and finallyTimes are independent ints; nothing here relates them, so any
		/// comparison between them is left to the code that uses this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curTimes
		{
			get { return _curTimes; }
			set { _curTimes = value; }
		}

		private global::ProtoChild.FinallyItem _finallyItem = default(global::ProtoChild.FinallyItem);
		/// <summary>
		/// finallyItem is a nested message under key 0x1A (tag 3, wire type 2); it stays null when
		/// the sender omits it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finallyItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.FinallyItem finallyItem
		{
			get { return _finallyItem; }
			set { _finallyItem = value; }
		}

		private int _finallyTimes;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"finallyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int finallyTimes
		{
			get { return _finallyTimes; }
			set { _finallyTimes = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAttributeOwnItem> _ownItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAttributeOwnItem>();
		/// <summary>
		/// ownItems uses the same element type as items in
		/// C1928_ChildTravelAttributeOwnRespMessage; each entry arrives as its own length-delimited
		/// record under key 0x32 (tag 6, wire type 2).
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"ownItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAttributeOwnItem> ownItems
		{
			get { return _ownItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
