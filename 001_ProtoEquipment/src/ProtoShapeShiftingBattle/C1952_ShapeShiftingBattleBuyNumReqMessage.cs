/*
 * Request with no fields of its own; with no extension data attached, it encodes to zero bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShiftingBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1952_ShapeShiftingBattleBuyNumReqMessage")]
	public class C1952_ShapeShiftingBattleBuyNumReqMessage : global::ProtoBuf.IExtensible
	{
		public C1952_ShapeShiftingBattleBuyNumReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
