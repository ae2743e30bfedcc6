using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0019_EventCustomNotifyMessage")]
	public class C0019_EventCustomNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0019_EventCustomNotifyMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
