/*
 * Request message with no members, used for the train list exchange. Its encoded form carries only
 * the unknown fields kept in the extension object for round-tripping, if there are any.
 */
using System;
using System.Collections.Generic;
namespace ProtoTrain
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1755_TrainListReqMessage")]
	public class C1755_TrainListReqMessage : global::ProtoBuf.IExtensible
	{
		public C1755_TrainListReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
