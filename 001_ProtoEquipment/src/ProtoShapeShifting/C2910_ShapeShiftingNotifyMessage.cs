/*
 * Holds a list of ShapeShiftingItem, a help string, a ProtoCommon.ShapeItem and a
 * ShapeShiftingVerveItem at tags 1 to 4. The list is readonly and filled in place. The two nested
 * messages start as null and stay null when their tags are absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2910_ShapeShiftingNotifyMessage")]
	public class C2910_ShapeShiftingNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2910_ShapeShiftingNotifyMessage() {}

		/// <summary>
		/// Never null; protobuf-net appends decoded elements, so decoding into an existing instance
		/// adds to the items it already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShapeShiftingItem> _shapeShiftingItems = new global::System.Collections.Generic.List<ShapeShiftingItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"shapeShiftingItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShapeShiftingItem> shapeShiftingItems
		{
			get { return _shapeShiftingItems; }
		}
		/// <summary>
		/// Empty by default, and an empty help string is not written.
		/// </summary>
		private string _help = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"help", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string help
		{
			get { return _help; }
			set { _help = value; }
		}
		/// <summary>
		/// Has no initializer, so it is null until set; DefaultValue(null) keeps a null out of the
		/// output.
		/// </summary>
		private ProtoCommon.ShapeItem _verveLightShapeItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"verveLightShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.ShapeItem verveLightShapeItem
		{
			get { return _verveLightShapeItem; }
			set { _verveLightShapeItem = value; }
		}
		/// <summary>
		/// Follows the same null rule as verveLightShapeItem, so a reader must check both before
		/// use.
		/// </summary>
		private ShapeShiftingVerveItem _verveItem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"verveItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ShapeShiftingVerveItem verveItem
		{
			get { return _verveItem; }
			set { _verveItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
