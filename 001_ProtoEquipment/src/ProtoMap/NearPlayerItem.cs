/*
 * Describes one nearby player as a protobuf message of eight optional fields: role and gang names
 * as strings, then level, battle score, role id, career, head id and head icon as ints. Fields are
 * numbered 1 to 8 in declaration order, so the role id sits at tag 5 here but at tag 1 in
 * MapTeamMemberItem. The tags, not the names, decide how bytes map to members. Zeros and empty
 * strings are left off the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NearPlayerItem")]
	public class NearPlayerItem : global::ProtoBuf.IExtensible
	{
		public NearPlayerItem() {}

		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		private string _gangName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gangName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gangName
		{
			get { return _gangName; }
			set { _gangName = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private int _battleScore = default(int);
		/// <summary>
		/// A varint covers the full int range; a score of 150000 takes three bytes after the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _career = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int career
		{
			get { return _career; }
			set { _career = value; }
		}
		private int _headId = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headId
		{
			get { return _headId; }
			set { _headId = value; }
		}
		/// <summary>
		/// This field has no initializer, but an int field starts at zero anyway, which matches its
		/// DefaultValue, so an absent tag 8 still reads back as zero.
		/// </summary>
		private int _headIcon;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"headIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headIcon
		{
			get { return _headIcon; }
			set { _headIcon = value; }
		}

		/// <summary>
		/// Stays null until protobuf-net needs to store an unknown field or a caller asks with
		/// createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
