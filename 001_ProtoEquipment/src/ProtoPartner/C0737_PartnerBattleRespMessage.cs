/*
 * Carries a result code, an info string, one nested group item and two attribute lists as
 * protobuf-net fields 1 to 5. Its two lists share item types with the partner-active reply but sit
 * at tags 4 and 5 instead of 7 and 8.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0737_PartnerBattleRespMessage")]
	public class C0737_PartnerBattleRespMessage : global::ProtoBuf.IExtensible
	{
		public C0737_PartnerBattleRespMessage() {}

		private int _result = default(int);
		/// <summary>
		/// This is a plain varint; 0 is the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private PartnerBattleGroupItem _battleGroupItem;
		/// <summary>
		/// This nested message sits under tag 3 and is null by default, so a reply without it
		/// leaves the property null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleGroupItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PartnerBattleGroupItem battleGroupItem
		{
			get { return _battleGroupItem; }
			set { _battleGroupItem = value; }
		}
		/// <summary>
		/// There is no setter, so the list is filled in place during reading. Merging a second
		/// message into the same instance appends to the items already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _battleAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"battleAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> battleAttrItems
		{
			get { return _battleAttrItems; }
		}
		/// <summary>
		/// The same in-place rule applies under tag 5, and an empty list produces no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> _battleBondAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"battleBondAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> battleBondAttrItems
		{
			get { return _battleBondAttrItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
