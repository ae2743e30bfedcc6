/*
 * Carries a request with an empty body, so only the message type itself conveys anything. Unknown
 * fields that a newer sender adds are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoMonsterValley
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1881_MonsterValleyEnterReqMessage")]
	public class C1881_MonsterValleyEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C1881_MonsterValleyEnterReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
