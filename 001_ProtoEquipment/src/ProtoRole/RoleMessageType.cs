using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleMessageType")]
	public class RoleMessageType : global::ProtoBuf.IExtensible
	{
		public RoleMessageType() {}

		private int _C_ROLE_CHANGE_NAME = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"C_ROLE_CHANGE_NAME", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int C_ROLE_CHANGE_NAME
		{
			get { return _C_ROLE_CHANGE_NAME; }
			set { _C_ROLE_CHANGE_NAME = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
