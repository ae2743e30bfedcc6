/*
 * Notification contract with a single integer field, type, under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRedPackets
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0722_RedPacketsGiveNotifyMessage")]
	public class C0722_RedPacketsGiveNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0722_RedPacketsGiveNotifyMessage() {}

		/// <summary>
		/// The default is zero and zero is not written. A notification whose type is zero therefore
		/// serializes to an empty payload and reads back the same.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
