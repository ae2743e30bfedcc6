/*
 * Sends a single title id as field 1. Because 0 is the default and is not written, a request with
 * titleId 0 encodes to an empty message, the same as one whose id was never set.
 */
using System;
using System.Collections.Generic;
namespace ProtoTitle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0641_TitleWearReqMessage")]
	public class C0641_TitleWearReqMessage : global::ProtoBuf.IExtensible
	{
		public C0641_TitleWearReqMessage() {}

		private int _titleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleId
		{
			get { return _titleId; }
			set { _titleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
