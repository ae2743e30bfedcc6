/*
 * Names two roles by integer id, under tags 1 and 2. Both are optional varints, so either id left
 * at 0 is dropped from the bytes, and the receiver cannot tell a role id of 0 from an omitted one.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2943_MasterApprenticeDisbandReqMessage")]
	public class C2943_MasterApprenticeDisbandReqMessage : global::ProtoBuf.IExtensible
	{
		public C2943_MasterApprenticeDisbandReqMessage() {}

		/// <summary>
		/// Nothing here requires roleIdA and roleIdB to differ or orders them. Any such rule must
		/// live in the code that handles the message.
		/// </summary>
		private int _roleIdA = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleIdA", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleIdA
		{
			get { return _roleIdA; }
			set { _roleIdA = value; }
		}
		private int _roleIdB = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleIdB", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleIdB
		{
			get { return _roleIdB; }
			set { _roleIdB = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
