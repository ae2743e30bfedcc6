/*
 * Pairs an int qualityId with an optional MakeGoodsHintItem. MakePhaseGoodsItem lists these beside
 * its own phase-level hint.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeSecondGoodsItem")]
	public class MakeSecondGoodsItem : global::ProtoBuf.IExtensible
	{
		public MakeSecondGoodsItem() {}

		private int _qualityId;
		/// <summary>
		/// Varint-encoded: qualityId 300 takes two bytes after the tag byte 0x08, namely 0xAC 0x02,
		/// while any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"qualityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityId
		{
			get { return _qualityId; }
			set { _qualityId = value; }
		}

		/// <summary>
		/// Null until a value is set or a tag-2 record is read.
		/// </summary>
		private global::ProtoCommon.MakeGoodsHintItem _makeGoodsHintItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"makeGoodsHintItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoCommon.MakeGoodsHintItem makeGoodsHintItem
		{
			get { return _makeGoodsHintItem; }
			set { _makeGoodsHintItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
