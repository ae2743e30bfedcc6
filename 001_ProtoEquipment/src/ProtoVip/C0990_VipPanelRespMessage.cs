using System;
using System.Collections.Generic;
namespace ProtoVip
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0990_VipPanelRespMessage")]
	public class C0990_VipPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0990_VipPanelRespMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
