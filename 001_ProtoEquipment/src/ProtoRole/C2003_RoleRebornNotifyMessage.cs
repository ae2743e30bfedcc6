/*
 * Notify contract with two optional ints, roleId at tag 1 and curHp at tag 2. Zero is skipped, so
 * a notice with curHp 0 carries no curHp bytes and decodes to 0 anyway.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2003_RoleRebornNotifyMessage")]
	public class C2003_RoleRebornNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2003_RoleRebornNotifyMessage() {}

		private int _roleId = default(int);
		/// <summary>
		/// roleId = 12345 encodes as 08 B9 60.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _curHp = default(int);
		/// <summary>
		/// Tag 2 varint; curHp = 300 adds 10 AC 02, and a negative curHp takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curHp
		{
			get { return _curHp; }
			set { _curHp = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
