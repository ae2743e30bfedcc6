/*
 * Carries one optional int, refGroupId under tag 1, as the whole request; because the format is
 * TwosComplement rather than ZigZag, a negative id is written as a ten-byte varint.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0892_TmlBossInfoReqMessage")]
	public class C0892_TmlBossInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C0892_TmlBossInfoReqMessage() {}

		private int _refGroupId = default(int);
		/// <summary>
		/// 0 is the default and is omitted, so it cannot be sent as a real id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"refGroupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int refGroupId
		{
			get { return _refGroupId; }
			set { _refGroupId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
