/*
 * Award entry joining one GoodsLiteItem, a list of strings and a meet flag as protobuf fields 1 to
 * 3, with unknown fields kept in the extension object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendAwardItem")]
	public class FriendAwardItem : global::ProtoBuf.IExtensible
	{
		public FriendAwardItem() {}

		/// <summary>
		/// Starts null and stays null when field 1 is absent, so callers check it before reading
		/// the goods data.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _awardItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"awardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem awardItem
		{
			get { return _awardItem; }
			set { _awardItem = value; }
		}

		/// <summary>
		/// Repeated string field: each entry is written with its own tag in list order, and
		/// decoding appends to this existing list, duplicates included.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _infoList = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(2, Name=@"infoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> infoList
		{
			get { return _infoList; }
		}

		private bool _meet;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"meet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool meet
		{
			get { return _meet; }
			set { _meet = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
