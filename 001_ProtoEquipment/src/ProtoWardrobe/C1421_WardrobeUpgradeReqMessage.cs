/*
 * Upgrade request with no fields of its own: serialized, it is an empty protobuf body of zero
 * bytes, unless the extension object holds unknown-tag data.
 */
using System;
using System.Collections.Generic;
namespace ProtoWardrobe
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1421_WardrobeUpgradeReqMessage")]
	public class C1421_WardrobeUpgradeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1421_WardrobeUpgradeReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
