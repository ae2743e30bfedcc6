/*
 * Carries a status reply: an int bossStatus at tag 1, two strings, liveMonster and deathMonster,
 * at tags 2 and 3, and a nested RoleInfoItem at tag 4. Each field is optional and reads as 0, ""
 * or null when not sent.
 */
using System;
using System.Collections.Generic;
namespace ProtoMonsterValley
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1882_MonsterValleyStatusRespMessage")]
	public class C1882_MonsterValleyStatusRespMessage : global::ProtoBuf.IExtensible
	{
		public C1882_MonsterValleyStatusRespMessage() {}

		private int _bossStatus = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bossStatus
		{
			get { return _bossStatus; }
			set { _bossStatus = value; }
		}
		/// <summary>
		/// liveMonster and deathMonster are plain strings that protobuf-net treats as opaque text.
		/// Any structure inside them is left to the sender and reader to agree on.
		/// </summary>
		private string _liveMonster = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"liveMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string liveMonster
		{
			get { return _liveMonster; }
			set { _liveMonster = value; }
		}
		private string _deathMonster = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deathMonster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string deathMonster
		{
			get { return _deathMonster; }
			set { _deathMonster = value; }
		}
		/// <summary>
		/// This is the same RoleInfoItem type as the panel reply's tag 2 field, but here it sits at
		/// tag 4. Because the tag differs per message, each message must be read with its own
		/// class.
		/// </summary>
		private RoleInfoItem _roleInfo;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoleInfoItem roleInfo
		{
			get { return _roleInfo; }
			set { _roleInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
