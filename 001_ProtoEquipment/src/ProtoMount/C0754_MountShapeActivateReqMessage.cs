/*
 * Activate request pairing a shape id with a goods id, each an optional varint field with zero as
 * its default.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0754_MountShapeActivateReqMessage")]
	public class C0754_MountShapeActivateReqMessage : global::ProtoBuf.IExtensible
	{
		public C0754_MountShapeActivateReqMessage() {}

		private int _id = default(int);
		/// <summary>
		/// Field 1. For example, id 5 encodes as key byte 0x08 then value byte 0x05, two bytes in
		/// total.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _goodsId = default(int);
		/// <summary>
		/// Field 2, key byte 0x10. A goodsId of 0 is omitted, so the body then holds only the id
		/// field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
