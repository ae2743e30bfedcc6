/*
 * Holds partnerId and type as protobuf-net varint fields 1 and 2. This is the same layout as the
 * upgrade request message, so identical values give identical bytes for both.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0746_PartnerRebirthAffirmReqMessage")]
	public class C0746_PartnerRebirthAffirmReqMessage : global::ProtoBuf.IExtensible
	{
		public C0746_PartnerRebirthAffirmReqMessage() {}

		private int _partnerId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		private int _type = default(int);
		/// <summary>
		/// A type of 0 is the default and is not written, so a message with partnerId 4 and type 0
		/// is just 08 04. With type 1 it becomes 08 04 10 01.
		/// </summary>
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
