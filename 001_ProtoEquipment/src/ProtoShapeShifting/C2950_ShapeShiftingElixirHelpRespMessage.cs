/*
 * Single string field, detail, at tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2950_ShapeShiftingElixirHelpRespMessage")]
	public class C2950_ShapeShiftingElixirHelpRespMessage : global::ProtoBuf.IExtensible
	{
		public C2950_ShapeShiftingElixirHelpRespMessage() {}

		/// <summary>
		/// Starts as an empty string; an empty detail is not written, and the reader then keeps an
		/// empty string rather than null.
		/// </summary>
		private string _detail = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
