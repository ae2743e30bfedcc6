/*
 * Carries a request to reset one elixir, identified by a single int field and serialized by
 * protobuf-net.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2958_ShapeShiftingElixirResetReqMessage")]
	public class C2958_ShapeShiftingElixirResetReqMessage : global::ProtoBuf.IExtensible
	{
		public C2958_ShapeShiftingElixirResetReqMessage() {}

		private int _elixirId = default(int);
		/// <summary>
		/// An elixirId of 0 equals the DefaultValue and is not written, so that request encodes to
		/// zero bytes and reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elixirId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int elixirId
		{
			get { return _elixirId; }
			set { _elixirId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
