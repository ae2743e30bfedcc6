/*
 * Request contract with a single optional int at tag 1, written as a varint and skipped when it is
 * 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1565_RoleStateCheckReqMessage")]
	public class C1565_RoleStateCheckReqMessage : global::ProtoBuf.IExtensible
	{
		public C1565_RoleStateCheckReqMessage() {}

		private int _state = default(int);
		/// <summary>
		/// state = 3 encodes as 08 03; negative values take ten bytes under two's complement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
