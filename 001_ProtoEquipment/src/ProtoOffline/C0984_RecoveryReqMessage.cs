/*
 * Request naming one recovery by recoveryId together with a recoveryType, each an optional int
 * field.
 */
using System;
using System.Collections.Generic;
namespace ProtoOffline
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0984_RecoveryReqMessage")]
	public class C0984_RecoveryReqMessage : global::ProtoBuf.IExtensible
	{
		public C0984_RecoveryReqMessage() {}

		private int _recoveryId = default(int);
		/// <summary>
		/// Field 1 with default 0: an id of 0 is not sent, and the receiver reads 0 either way.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"recoveryId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int recoveryId
		{
			get { return _recoveryId; }
			set { _recoveryId = value; }
		}
		private int _recoveryType = default(int);
		/// <summary>
		/// Field 2 holds the type. The all-recovery request carries recoveryType as field 1, so the
		/// two bodies are not interchangeable.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recoveryType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
