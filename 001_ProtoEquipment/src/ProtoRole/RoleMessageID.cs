using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleMessageID")]
	public class RoleMessageID : global::ProtoBuf.IExtensible
	{
		public RoleMessageID() {}

		private int _C1661_ROLE_HEAD_REQ = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"C1661_ROLE_HEAD_REQ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int C1661_ROLE_HEAD_REQ
		{
			get { return _C1661_ROLE_HEAD_REQ; }
			set { _C1661_ROLE_HEAD_REQ = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
