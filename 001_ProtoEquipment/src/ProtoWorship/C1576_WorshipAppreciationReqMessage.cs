/*
 * Worship appreciation request with a role name at tag 1 and an integer type at tag 2. These are
 * the same tags and types as the first two fields of C1575_WorshipPopupNotifyMessage.
 */
using System;
using System.Collections.Generic;
namespace ProtoWorship
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1576_WorshipAppreciationReqMessage")]
	public class C1576_WorshipAppreciationReqMessage : global::ProtoBuf.IExtensible
	{
		public C1576_WorshipAppreciationReqMessage() {}

		private string _roleName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleName
		{
			get { return _roleName; }
			set { _roleName = value; }
		}
		/// <summary>
		/// A type of 0 is the default and is left off the wire, so the receiver sees 0 whether or
		/// not it was set.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
