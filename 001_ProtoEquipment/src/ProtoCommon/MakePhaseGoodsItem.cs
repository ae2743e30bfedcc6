/*
 * Describes one phase's goods: an int phase, an optional MakeGoodsHintItem, and a list of
 * MakeSecondGoodsItem entries that each carry their own hint. MakePhaseItem holds a list of these,
 * so the nesting runs MakePhaseItem, MakePhaseGoodsItem, MakeSecondGoodsItem, then
 * MakeGoodsHintItem.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakePhaseGoodsItem")]
	public class MakePhaseGoodsItem : global::ProtoBuf.IExtensible
	{
		public MakePhaseGoodsItem() {}

		private int _phase;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"phase", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phase
		{
			get { return _phase; }
			set { _phase = value; }
		}

		/// <summary>
		/// Starts null and stays null unless a tag-2 record is read or a value is assigned, so
		/// readers must check it before use.
		/// </summary>
		private global::ProtoCommon.MakeGoodsHintItem _makeGoodsHintItem = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"makeGoodsHintItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoCommon.MakeGoodsHintItem makeGoodsHintItem
		{
			get { return _makeGoodsHintItem; }
			set { _makeGoodsHintItem = value; }
		}

		/// <summary>
		/// This is a read-only reference, so callers add or clear entries rather than assign a new
		/// list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.MakeSecondGoodsItem> _makeSecondGoodsItems = new global::System.Collections.Generic.List<global::ProtoCommon.MakeSecondGoodsItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"makeSecondGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.MakeSecondGoodsItem> makeSecondGoodsItems
		{
			get { return _makeSecondGoodsItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
