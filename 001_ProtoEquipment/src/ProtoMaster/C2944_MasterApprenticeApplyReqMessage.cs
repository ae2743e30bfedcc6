/*
 * Sends an integer type and a target role id. Both fields are optional varints, and each is
 * omitted when 0, so a request with type 0 and roleId 0 encodes to an empty payload.
 */
using System;
using System.Collections.Generic;
namespace ProtoMaster
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2944_MasterApprenticeApplyReqMessage")]
	public class C2944_MasterApprenticeApplyReqMessage : global::ProtoBuf.IExtensible
	{
		public C2944_MasterApprenticeApplyReqMessage() {}

		/// <summary>
		/// The class gives no meaning to the values of type. It is an integer passed through
		/// unchanged, and any value decodes.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _roleId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
