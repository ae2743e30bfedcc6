/*
 * Pairs an int groupId at tag 1 with an int integral at tag 2, both varints left out when 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoSportsBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SportsBattleIntegralItem")]
	public class SportsBattleIntegralItem : global::ProtoBuf.IExtensible
	{
		public SportsBattleIntegralItem() {}

		private int _groupId = default(int);
		/// <summary>
		/// SportsBattleMemberItem carries groupId at tag 2 rather than tag 1, so the two types
		/// can't be decoded as each other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		private int _integral = default(int);
		/// <summary>
		/// The int type allows a negative integral, which encodes as ten varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"integral", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int integral
		{
			get { return _integral; }
			set { _integral = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
