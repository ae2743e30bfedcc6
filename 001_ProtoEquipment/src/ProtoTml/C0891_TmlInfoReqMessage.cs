/*
 * Carries one optional int, groupId under tag 1, as the whole request; group 0 equals the default
 * and is not written, so it arrives indistinguishable from an unset field.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0891_TmlInfoReqMessage")]
	public class C0891_TmlInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C0891_TmlInfoReqMessage() {}

		/// <summary>
		/// Group 5 encodes as two bytes, 0x08 0x05.
		/// </summary>
		private int _groupId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
