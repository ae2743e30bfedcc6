/*
 * Holds a token count and two strings for a response. Each member starts at its DefaultValue, so
 * an unset count or an empty string is not sent, and the reader sees 0 or "" again.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1618_TeamBattleInspireRespMessage")]
	public class C1618_TeamBattleInspireRespMessage : global::ProtoBuf.IExtensible
	{
		public C1618_TeamBattleInspireRespMessage() {}

		private int _inspireTokenNum = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inspireTokenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inspireTokenNum
		{
			get { return _inspireTokenNum; }
			set { _inspireTokenNum = value; }
		}
		/// <summary>
		/// curDesc and info are both length-prefixed UTF-8 strings; setting either to null makes
		/// protobuf-net skip it, so the receiver gets "" rather than null.
		/// </summary>
		private string _curDesc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string curDesc
		{
			get { return _curDesc; }
			set { _curDesc = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
