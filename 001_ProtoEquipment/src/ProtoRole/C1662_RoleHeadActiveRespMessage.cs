/*
 * Response contract with one optional int, HeadIcon, at tag 1, written as a varint and omitted
 * when it is 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1662_RoleHeadActiveRespMessage")]
	public class C1662_RoleHeadActiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C1662_RoleHeadActiveRespMessage() {}

		private int _HeadIcon = default(int);
		/// <summary>
		/// HeadIcon = 300 encodes as 08 AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"HeadIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
