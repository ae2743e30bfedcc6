/*
 * Three lists and one int: ShapeShitingGroupPointItem entries at tag 1, battleScore at tag 2,
 * ShapeShiftingFiveAttrItem entries at tag 3 and ShapeShiftingFiveHarmItem entries at tag 4. Each
 * list is readonly and created with the object, so none is null, and each is filled by appending
 * during decoding.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2939_ShapeShiftingGroupPanelRespMessage")]
	public class C2939_ShapeShiftingGroupPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2939_ShapeShiftingGroupPanelRespMessage() {}

		/// <summary>
		/// Repeated field; it holds as many elements as the sender wrote, and this class checks no
		/// limit.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShitingGroupPointItem> _pointItems = new global::System.Collections.Generic.List<ShapeShitingGroupPointItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"pointItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShitingGroupPointItem> pointItems
		{
			get { return _pointItems; }
		}
		/// <summary>
		/// A battleScore of 0 is not sent, and the reader then keeps 0.
		/// </summary>
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		/// <summary>
		/// Same readonly-list rule as pointItems; an empty list is not written and decodes as
		/// empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingFiveAttrItem> _attrItems = new global::System.Collections.Generic.List<ShapeShiftingFiveAttrItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingFiveAttrItem> attrItems
		{
			get { return _attrItems; }
		}
		/// <summary>
		/// Like the other two lists, this class enforces no length or index relation between
		/// attrItems and harmItems.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingFiveHarmItem> _harmItems = new global::System.Collections.Generic.List<ShapeShiftingFiveHarmItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"harmItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingFiveHarmItem> harmItems
		{
			get { return _harmItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
