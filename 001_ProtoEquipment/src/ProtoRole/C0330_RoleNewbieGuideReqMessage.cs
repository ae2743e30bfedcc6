/*
 * Sends one integer guide id as protobuf field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0330_RoleNewbieGuideReqMessage")]
	public class C0330_RoleNewbieGuideReqMessage : global::ProtoBuf.IExtensible
	{
		public C0330_RoleNewbieGuideReqMessage() {}

		/// <summary>
		/// A guideId of 0 equals the declared default. It is not written, and a missing field reads
		/// back as 0.
		/// </summary>
		private int _guideId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guideId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guideId
		{
			get { return _guideId; }
			set { _guideId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
