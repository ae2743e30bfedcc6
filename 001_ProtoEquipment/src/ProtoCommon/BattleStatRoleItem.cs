/*
 * Holds ten optional members, nine ints and the string roleName, at tags 1 to 10 in the
 * alphabetical order of their names. Every int is a plain varint, so zero values cost nothing on
 * the wire and negative ones cost ten bytes. A receiver cannot tell a zero score or count from one
 * that was never sent.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleStatRoleItem")]
	public class BattleStatRoleItem : global::ProtoBuf.IExtensible
	{
		public BattleStatRoleItem() {}

		private int _attack;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int attack
		{
			get { return _attack; }
			set { _attack = value; }
		}

		/// <summary>
		/// damage is a 32-bit int, so totals beyond 2,147,483,647 cannot be represented in this
		/// member.
		/// </summary>
		private int _damage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int damage
		{
			get { return _damage; }
			set { _damage = value; }
		}

		private int _deadNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deadNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int deadNum
		{
			get { return _deadNum; }
			set { _deadNum = value; }
		}

		/// <summary>
		/// A flag of 1 encodes as the tag byte 0x20 followed by 0x01; a flag of 0 is not written.
		/// </summary>
		private int _flag;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flag
		{
			get { return _flag; }
			set { _flag = value; }
		}

		private int _headId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"headId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int headId
		{
			get { return _headId; }
			set { _headId = value; }
		}

		private int _heal;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"heal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int heal
		{
			get { return _heal; }
			set { _heal = value; }
		}

		private int _killNum;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"killNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int killNum
		{
			get { return _killNum; }
			set { _killNum = value; }
		}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		/// <summary>
		/// Tag 9 is length-delimited. A three-character ASCII name costs five bytes: the tag byte
		/// 0x4A, a length byte of 3 and the three UTF-8 bytes.
		/// </summary>
		private string _roleName = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}

		/// <summary>
		/// Tag 10 still fits in a single tag byte, 0x50, because field numbers up to 15 need only
		/// one byte for their key.
		/// </summary>
		private int _score;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		/// <summary>
		/// Holds fields with tags outside 1 to 10 so they are re-emitted when this item is
		/// serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
