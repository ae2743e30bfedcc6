namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ArenaDark1v1GoodsItem")]
	public class ArenaDark1v1GoodsItem : global::ProtoBuf.IExtensible
	{
		public ArenaDark1v1GoodsItem() {}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _item = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> item
		{
			get { return _item; }
		}

		private int _maxRank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}

		private int _minRank;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minRank
		{
			get { return _minRank; }
			set { _minRank = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
