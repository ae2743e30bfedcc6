/*
 * Carries a result code, a text field, two integers and one nested upgrade item as protobuf-net
 * fields 1 to 5. Field numbers this class does not declare are kept in the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0732_PartnerUpgradeRespMessage")]
	public class C0732_PartnerUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0732_PartnerUpgradeRespMessage() {}

		private int _result = default(int);
		/// <summary>
		/// This is a plain varint, so a value of 0 is the default and is not sent.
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
		/// An empty info is skipped on write and read back as the empty initial value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _partnerId = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		private int _battleScore = default(int);
		/// <summary>
		/// battleScore uses the same varint form, so a score of 300 takes two bytes, AC 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		private PartnerUpgradeItem _upgradeItem;
		/// <summary>
		/// This nested message sits under tag 5 and is written length-delimited. Its default is
		/// null, so when the sender leaves it unset the reader gets null and must check before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"upgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PartnerUpgradeItem upgradeItem
		{
			get { return _upgradeItem; }
			set { _upgradeItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
