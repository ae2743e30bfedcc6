/*
 * Carries a response with a text field and an integer field, serialized by protobuf-net as tags 1
 * and 2. A value equal to its declared default (the empty string or zero) is left off the wire and
 * reads back as that default.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2946_MasterApprenticeGrowUpRespMessage")]
	public class C2946_MasterApprenticeGrowUpRespMessage : global::ProtoBuf.IExtensible
	{
		public C2946_MasterApprenticeGrowUpRespMessage() {}

		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		/// <summary>
		/// Holds tag-numbered fields this contract doesn't declare, so they survive a
		/// read-then-write. Protobuf-net creates the storage lazily, only when it calls
		/// GetExtensionObject with createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
