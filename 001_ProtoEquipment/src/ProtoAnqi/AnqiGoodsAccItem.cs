/*
 * Represents one entry of AnqiDataItem.anqiGoodsAccItem: a GoodsBaseItem, an index, an unlock flag
 * and an unlock level, as protobuf fields 1 to 4.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnqiGoodsAccItem")]
	public class AnqiGoodsAccItem : global::ProtoBuf.IExtensible
	{
		public AnqiGoodsAccItem() {}

		/// <summary>
		/// An absent field 1 leaves this at its type's default.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _goodsBaseItem = default(global::ProtoGoodsCommon.GoodsBaseItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsBaseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsBaseItem goodsBaseItem
		{
			get { return _goodsBaseItem; }
			set { _goodsBaseItem = value; }
		}

		/// <summary>
		/// C0837_AnqiMixAccReqMessage sends an int of the same name as its field 2, so the two
		/// share the tag byte 16.
		/// </summary>
		private int _indexId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		/// <summary>
		/// unlock and unlockLevel are stored independently; the class does not check one against
		/// the other, so a level can be present whatever the flag says.
		/// </summary>
		private bool _unlock;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"unlock", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool unlock
		{
			get { return _unlock; }
			set { _unlock = value; }
		}

		private int _unlockLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"unlockLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int unlockLevel
		{
			get { return _unlockLevel; }
			set { _unlockLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
