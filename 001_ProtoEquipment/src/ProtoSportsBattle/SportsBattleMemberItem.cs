/*
 * Pairs an int roleId at tag 1 with an int groupId at tag 2, each left off the wire when it holds
 * 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoSportsBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SportsBattleMemberItem")]
	public class SportsBattleMemberItem : global::ProtoBuf.IExtensible
	{
		public SportsBattleMemberItem() {}

		private int _roleId = default(int);
		/// <summary>
		/// roleId is an int here but a string in SportsBattleNpcItem, so the two values can't be
		/// used in place of each other without conversion.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _groupId = default(int);
		/// <summary>
		/// SportsBattleIntegralItem has a field of the same name at tag 1; here groupId is tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
