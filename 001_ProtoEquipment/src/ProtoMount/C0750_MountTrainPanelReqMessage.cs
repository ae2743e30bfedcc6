/*
 * Empty request message: with no fields its serialized body is zero bytes, and unknown fields read
 * in are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMount
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0750_MountTrainPanelReqMessage")]
	public class C0750_MountTrainPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C0750_MountTrainPanelReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
