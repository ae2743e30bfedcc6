/*
 * Message with no declared fields. It serializes to an empty body unless unknown tags were kept in
 * its extension object from an earlier read.
 */
using System;
using System.Collections.Generic;
namespace ProtoRealTimeSports
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Sports3v3TargetItem")]
	public class Sports3v3TargetItem : global::ProtoBuf.IExtensible
	{
		public Sports3v3TargetItem() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
