/*
 * Sits at the top of the making-phase tree: a list of MakePhaseGoodsItem under tag 1 and an int
 * type under tag 2.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakePhaseItem")]
	public class MakePhaseItem : global::ProtoBuf.IExtensible
	{
		public MakePhaseItem() {}

		/// <summary>
		/// This is a repeated field. Three phase goods produce three separate tag-1 records, and
		/// decoding appends them in the order they are read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.MakePhaseGoodsItem> _makePhaseGoodsItems = new global::System.Collections.Generic.List<global::ProtoCommon.MakePhaseGoodsItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"makePhaseGoodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.MakePhaseGoodsItem> makePhaseGoodsItems
		{
			get { return _makePhaseGoodsItems; }
		}

		private int _type;
		/// <summary>
		/// A type of 0 equals the default and is not written, so a receiver cannot tell an explicit
		/// 0 from an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
