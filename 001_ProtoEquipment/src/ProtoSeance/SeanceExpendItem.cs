/*
 * Element type of C0870_SeancePanelRespMessage's list: an int type at tag 1 and a nested
 * TokenAndGoodsItem at tag 2.
 */
namespace ProtoSeance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SeanceExpendItem")]
	public class SeanceExpendItem : global::ProtoBuf.IExtensible
	{
		public SeanceExpendItem() {}

		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Null by default and then not written; decoding an entry without tag 2 leaves it null.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _tokenItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
