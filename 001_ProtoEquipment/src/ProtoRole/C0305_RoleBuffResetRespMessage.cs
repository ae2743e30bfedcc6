/*
 * Carries a buff-reset reply with the same four fields and field numbers as the removal reply:
 * role type, role id, buff id and versionNew. Because the layouts match, an encoded instance of
 * one decodes as the other. The type chosen to decode it decides which meaning applies.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0305_RoleBuffResetRespMessage")]
	public class C0305_RoleBuffResetRespMessage : global::ProtoBuf.IExtensible
	{
		public C0305_RoleBuffResetRespMessage() {}

		/// <summary>
		/// Field 1, a varint. It must keep this number to stay readable by peers that use the same
		/// contract.
		/// </summary>
		private int _roleType = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Field 3. Changing this field's number or DataFormat would break decoding of messages
		/// already encoded by peers.
		/// </summary>
		private int _buffId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buffId
		{
			get { return _buffId; }
			set { _buffId = value; }
		}
		/// <summary>
		/// Bool field 4, written only when true. An absent field reads as false.
		/// </summary>
		private bool _versionNew = default(bool);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"versionNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool versionNew
		{
			get { return _versionNew; }
			set { _versionNew = value; }
		}

		/// <summary>
		/// Lazily created storage for fields this contract does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
