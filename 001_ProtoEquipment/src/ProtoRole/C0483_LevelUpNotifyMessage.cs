/*
 * Notifies a level-up with seven integer protobuf fields: a function type, the current and maximum
 * exp, the new level, the exp added, and the role id and type. All fields are varint ints
 * defaulting to 0. A 0 is never written, so a receiver cannot tell an explicit 0 from an absent
 * field. Tag numbers fix the wire layout. Here roleId is tag 6 and roleType tag 7, the reverse of
 * their order in the buff messages.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0483_LevelUpNotifyMessage")]
	public class C0483_LevelUpNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0483_LevelUpNotifyMessage() {}

		private int _funType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"funType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int funType
		{
			get { return _funType; }
			set { _funType = value; }
		}
		/// <summary>
		/// curExp and maxExp are sent as they are, and nothing here enforces curExp at most maxExp.
		/// For example, 40 and 100 simply travel as fields 2 and 3.
		/// </summary>
		private int _curExp = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}
		private int _maxExp = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxExp
		{
			get { return _maxExp; }
			set { _maxExp = value; }
		}
		/// <summary>
		/// Field 4, the level as an int. A level of 0 would be omitted and read back as 0.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Field 5. It uses the same name as C0482_ExpChangeNotifyMessage's addExp, which is tag 2
		/// there.
		/// </summary>
		private int _addExp = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"addExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int addExp
		{
			get { return _addExp; }
			set { _addExp = value; }
		}
		/// <summary>
		/// Tag 6. The buff messages use tag 2 or 3 for roleId, so values from one message type
		/// cannot be decoded as another.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _roleType = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}

		/// <summary>
		/// Stores fields this contract does not declare, so they round-trip through a re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
