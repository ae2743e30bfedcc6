/*
 * Request contract with HeadType at tag 1 and HeadIcon at tag 2, both optional varints. A value of
 * 0 is not written, so after decode an unset field and an explicit 0 look the same.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1661_RoleHeadChangeReqMessage")]
	public class C1661_RoleHeadChangeReqMessage : global::ProtoBuf.IExtensible
	{
		public C1661_RoleHeadChangeReqMessage() {}

		private int _HeadType = default(int);
		/// <summary>
		/// HeadType = 3 encodes as 08 03.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"HeadType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HeadType
		{
			get { return _HeadType; }
			set { _HeadType = value; }
		}
		private int _HeadIcon = default(int);
		/// <summary>
		/// Tag 2, key 0x10; HeadIcon = 300 adds 10 AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"HeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int HeadIcon
		{
			get { return _HeadIcon; }
			set { _HeadIcon = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
