/*
 * Notification pairing a roleId (tag 1) with a follow value (tag 2). Both are optional varint ints
 * that are skipped when 0, so a zero follow value cannot be told apart from an absent one on the
 * receiving side.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2616_TeamFollowStatusNotifyMessage")]
	public class C2616_TeamFollowStatusNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2616_TeamFollowStatusNotifyMessage() {}

		/// <summary>
		/// Declared as int here, whereas C2623 carries its initiatorRoleId as a string. The two are
		/// not interchangeable without a conversion.
		/// </summary>
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _follow = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"follow", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int follow
		{
			get { return _follow; }
			set { _follow = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
