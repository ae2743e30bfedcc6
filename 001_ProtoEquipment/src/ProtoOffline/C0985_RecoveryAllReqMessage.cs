/*
 * Request carrying only a recoveryType; unlike the single-recovery request, it has no recoveryId.
 */
using System;
using System.Collections.Generic;
namespace ProtoOffline
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0985_RecoveryAllReqMessage")]
	public class C0985_RecoveryAllReqMessage : global::ProtoBuf.IExtensible
	{
		public C0985_RecoveryAllReqMessage() {}

		private int _recoveryType = default(int);
		/// <summary>
		/// Field 1. For example, recoveryType 2 encodes as bytes 0x08 0x02, while 0 gives an empty
		/// body.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recoveryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryType
		{
			get { return _recoveryType; }
			set { _recoveryType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
