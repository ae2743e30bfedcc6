/*
 * Carries six scalar reply fields and two attribute lists, each bound to a fixed protobuf-net
 * field number from 1 to 8. A scalar member left at its default is not written, so sender and
 * receiver agree on 0, the empty string and false without spending bytes. When a message is read,
 * the two lists are filled in place. The extension object keeps fields whose numbers this class
 * does not declare, so they survive a read and a rewrite.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0731_PartnerActiveRespMessage")]
	public class C0731_PartnerActiveRespMessage : global::ProtoBuf.IExtensible
	{
		public C0731_PartnerActiveRespMessage() {}

		private int _result = default(int);
		/// <summary>
		/// This is a plain varint: a negative result such as -1 takes ten bytes on the wire, while
		/// a small positive one such as 3 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private string _info = "";
		/// <summary>
		/// The text is length-delimited UTF-8 under key byte 0x12. The empty default is skipped
		/// when writing, so a reader that gets no tag 2 keeps the empty initial string.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private bool _show = default(bool);
		/// <summary>
		/// A true value is written as key byte 0x18 followed by 01; false is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"show", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool show
		{
			get { return _show; }
			set { _show = value; }
		}
		private int _partnerId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		private int _state = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		/// <summary>
		/// This list is read-only, so protobuf-net adds each decoded tag-7 entry to this instance.
		/// An empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _battleAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"battleAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> battleAttrItems
		{
			get { return _battleAttrItems; }
		}
		/// <summary>
		/// It is filled in place the same way as battleAttrItems, under tag 8 and with the
		/// changed-value item type.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> _battleBondAttrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"battleBondAttrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueWithChangedItem> battleBondAttrItems
		{
			get { return _battleBondAttrItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
