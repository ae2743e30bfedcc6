/*
 * Protobuf-net notification contract holding an id string on tag 1, a level int on tag 2 and a
 * nested GoodsLiteItem on tag 3. The string and the int are skipped while at their defaults, and
 * unknown tags are kept in the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1915_ChildLevelNewNotifyMessage")]
	public class C1915_ChildLevelNewNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1915_ChildLevelNewNotifyMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// A level of 0 equals the declared default and is not sent, so the receiver cannot tell it
		/// from an omitted level.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Uses the same GoodsLiteItem type and tag number as newAddExpGoodsItem in the level-up
		/// reply.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _newAddExpGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newAddExpGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem newAddExpGoodsItem
		{
			get { return _newAddExpGoodsItem; }
			set { _newAddExpGoodsItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
