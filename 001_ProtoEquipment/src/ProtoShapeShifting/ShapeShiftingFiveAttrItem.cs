/*
 * Holds attribute data as a protobuf-net contract: a list of ProtoCommon.AttriTypeValueItem
 * entries plus one separate attribute type and value pair.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingFiveAttrItem")]
	public class ShapeShiftingFiveAttrItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingFiveAttrItem() {}

		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		/// <summary>
		/// The list is appended to in place while reading, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}

		private int _attriType = default(int);
		/// <summary>
		/// attriType and attriValue are independent ints, and nothing ties them to any list entry.
		/// A pair of 0 and 0 is not written at all, so it cannot be told from absent. A negative
		/// value takes a ten-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"attriType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attriType
		{
			get { return _attriType; }
			set { _attriType = value; }
		}
		private int _attriValue = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"attriValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attriValue
		{
			get { return _attriValue; }
			set { _attriValue = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
