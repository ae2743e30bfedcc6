/*
 * Defines a request that declares no fields; it encodes to zero bytes unless unknown fields held
 * in the extension object are written back.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1620_TeamBattleRoleRankReqMessage")]
	public class C1620_TeamBattleRoleRankReqMessage : global::ProtoBuf.IExtensible
	{
		public C1620_TeamBattleRoleRankReqMessage() {}


		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
