/*
 * Declares no fields; it encodes to nothing beyond any extension data kept by GetExtensionObject.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2951_ShapeShiftingElixirPanelReqMessage")]
	public class C2951_ShapeShiftingElixirPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C2951_ShapeShiftingElixirPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
