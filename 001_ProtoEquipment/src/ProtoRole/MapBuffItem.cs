using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MapBuffItem")]
	public class MapBuffItem : global::ProtoBuf.IExtensible
	{
		public MapBuffItem() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
