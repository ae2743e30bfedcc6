/*
 * Request message carrying one int, indexId, as protobuf field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoSign
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0911_SignReqMessage")]
	public class C0911_SignReqMessage : global::ProtoBuf.IExtensible
	{
		public C0911_SignReqMessage() {}

		private int _indexId = default(int);
		/// <summary>
		/// indexId uses the same field number as SignItem.indexId. Its default of 0 is not written,
		/// so a request for index 0 arrives as an empty body and decodes to 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
