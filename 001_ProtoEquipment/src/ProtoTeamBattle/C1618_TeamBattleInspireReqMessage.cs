/*
 * Defines a request with no fields of its own; serialized it is empty, unless unknown fields kept
 * through the extension object are written back.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1618_TeamBattleInspireReqMessage")]
	public class C1618_TeamBattleInspireReqMessage : global::ProtoBuf.IExtensible
	{
		public C1618_TeamBattleInspireReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
