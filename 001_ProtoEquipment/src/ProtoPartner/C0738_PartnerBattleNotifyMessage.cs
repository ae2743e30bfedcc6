/*
 * Pairs a string roleId with a list of partner battle items as protobuf-net fields 1 and 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0738_PartnerBattleNotifyMessage")]
	public class C0738_PartnerBattleNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0738_PartnerBattleNotifyMessage() {}

		private string _roleId = "";
		/// <summary>
		/// roleId is a length-delimited string here, while the partner data notify message carries
		/// roleId as an integer varint. The two are therefore not interchangeable on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		/// <summary>
		/// Each element is written as its own tag-2 entry and appended to this list on read.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PartnerBattleItem> _battleItem = new global::System.Collections.Generic.List<PartnerBattleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"battleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PartnerBattleItem> battleItem
		{
			get { return _battleItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
