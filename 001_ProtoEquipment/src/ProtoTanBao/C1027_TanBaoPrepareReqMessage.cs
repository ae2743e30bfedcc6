/*
 * A protobuf-net message whose name shares the number 1027, holding two optional varints: an id
 * under tag 1 and a times count under tag 2. Each is left off the wire when 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1027_TanBaoPrepareReqMessage")]
	public class C1027_TanBaoPrepareReqMessage : global::ProtoBuf.IExtensible
	{
		public C1027_TanBaoPrepareReqMessage() {}

		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _times = default(int);
		/// <summary>
		/// No range is enforced here; a negative times is accepted and written as a ten-byte
		/// varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
