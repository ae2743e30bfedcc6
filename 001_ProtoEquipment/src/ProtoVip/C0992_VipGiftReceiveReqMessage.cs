/*
 * Request message whose only member is a VIP level, sent under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoVip
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0992_VipGiftReceiveReqMessage")]
	public class C0992_VipGiftReceiveReqMessage : global::ProtoBuf.IExtensible
	{
		public C0992_VipGiftReceiveReqMessage() {}

		/// <summary>
		/// A level of 0 equals the default and is not encoded, so it reaches the reader as an
		/// absent field.
		/// </summary>
		private int _vipLevel = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int vipLevel
		{
			get { return _vipLevel; }
			set { _vipLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
