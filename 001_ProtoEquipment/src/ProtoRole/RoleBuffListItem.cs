using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleBuffListItem")]
	public class RoleBuffListItem : global::ProtoBuf.IExtensible
	{
		public RoleBuffListItem() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
