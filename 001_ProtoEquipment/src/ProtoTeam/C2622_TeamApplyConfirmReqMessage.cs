/*
 * Request holding one bool, needConfirm, under tag 1. It has no initializer, but a C# bool starts
 * false, which matches its DefaultValue. A false value is therefore omitted, and a true value
 * encodes as 0x08 0x01.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2622_TeamApplyConfirmReqMessage")]
	public class C2622_TeamApplyConfirmReqMessage : global::ProtoBuf.IExtensible
	{
		public C2622_TeamApplyConfirmReqMessage() {}

		private bool _needConfirm;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"needConfirm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool needConfirm
		{
			get { return _needConfirm; }
			set { _needConfirm = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
