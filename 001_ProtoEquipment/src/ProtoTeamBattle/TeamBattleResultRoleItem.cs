/*
 * Records one player's line in a match result: career, head icon, name, kill and death counts,
 * server name and a battle score. Lists of these sit in TeamBattleSideItem.roleItems, one list per
 * side of C1617_TeamBattleResultNotifyMessage. Every member is optional with a matching default,
 * so a zero count or an empty string costs no bytes on the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamBattleResultRoleItem")]
	public class TeamBattleResultRoleItem : global::ProtoBuf.IExtensible
	{
		public TeamBattleResultRoleItem() {}

		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private int _headIcon = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}
		/// <summary>
		/// Field 3 with the length-delimited type gives key byte 26; the name is sent as UTF-8
		/// after a length prefix.
		/// </summary>
		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// killNum and deadNum are independent varints; no ratio or total is derived here, so a
		/// reader computing one must handle a deadNum of 0 itself.
		/// </summary>
		private int _killNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}
		private int _deadNum = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"deadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int deadNum
		{
			get { return _deadNum; }
			set { _deadNum = value; }
		}
		private string _serverName = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}
		/// <summary>
		/// Signed varint at field 7; a negative battleScore can be encoded but takes ten bytes.
		/// </summary>
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
