/*
 * Holds an integer groupId and a string battlePartnerIds as protobuf-net fields 1 and 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0737_PartnerBattleReqMessage")]
	public class C0737_PartnerBattleReqMessage : global::ProtoBuf.IExtensible
	{
		public C0737_PartnerBattleReqMessage() {}

		private int _groupId = default(int);
		/// <summary>
		/// It is a varint under key byte 0x08; a value of 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}
		private string _battlePartnerIds = "";
		/// <summary>
		/// This is sent as one length-delimited string. The class does no splitting or parsing of
		/// it, so the text format is up to whoever builds and reads it. The empty default is
		/// omitted on write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battlePartnerIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string battlePartnerIds
		{
			get { return _battlePartnerIds; }
			set { _battlePartnerIds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
