/*
 * Single repeated field, allCondItems, a list of ShapeShiftingElixirItem at tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2954_ShapeShiftingElixirCondNotifyMessage")]
	public class C2954_ShapeShiftingElixirCondNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2954_ShapeShiftingElixirCondNotifyMessage() {}

		/// <summary>
		/// Readonly and created with the object, so it is never null; an empty list writes nothing
		/// and decodes as empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirItem> _allCondItems = new global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"allCondItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoShapeShifting.ShapeShiftingElixirItem> allCondItems
		{
			get { return _allCondItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
