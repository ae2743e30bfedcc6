using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingFiveAttrItem")]
	public class ShapeShiftingFiveAttrItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingFiveAttrItem() {}

		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
