/*
 * Declares no fields; it encodes to nothing beyond any extension data kept by GetExtensionObject.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2939_ShapeShiftingGroupPanelReqMessage")]
	public class C2939_ShapeShiftingGroupPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C2939_ShapeShiftingGroupPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
