/*
 * Response carrying only an info string under tag 1. An empty string equals the DefaultValue and
 * is not written, so an instance with no info serializes to zero bytes.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1614_TeamBattleApplyCancelRespMessage")]
	public class C1614_TeamBattleApplyCancelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1614_TeamBattleApplyCancelRespMessage() {}

		private string _info = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
