/*
 * Request message whose only member is one target role id, sent under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoTransfer
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1741_TransferAskReqMessage")]
	public class C1741_TransferAskReqMessage : global::ProtoBuf.IExtensible
	{
		public C1741_TransferAskReqMessage() {}

		private int _targetRoleId = default(int);
		/// <summary>
		/// An id of 0 equals the default and is not encoded. A target of 0 therefore arrives as an
		/// empty message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetRoleId
		{
			get { return _targetRoleId; }
			set { _targetRoleId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
