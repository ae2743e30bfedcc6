/*
 * Holds a protobuf-net message with a single int ringId as field 1: a ringId of 0 writes nothing,
 * and a ringId of 7 writes 0x08 0x07.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1231_MarryApplyReqMessage")]
	public class C1231_MarryApplyReqMessage : global::ProtoBuf.IExtensible
	{
		public C1231_MarryApplyReqMessage() {}

		private int _ringId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ringId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ringId
		{
			get { return _ringId; }
			set { _ringId = value; }
		}

		/// <summary>
		/// Keeps undeclared fields read from the stream.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
