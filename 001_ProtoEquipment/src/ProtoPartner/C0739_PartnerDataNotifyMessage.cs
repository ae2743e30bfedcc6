/*
 * Holds three integers, roleId, partnerId and upgradeLevel, as protobuf-net varint fields 1 to 3.
 * Each one is omitted from the wire when it is 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0739_PartnerDataNotifyMessage")]
	public class C0739_PartnerDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0739_PartnerDataNotifyMessage() {}

		private int _roleId = default(int);
		/// <summary>
		/// This is an integer roleId, unlike the string roleId of the battle notify message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private int _partnerId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		private int _upgradeLevel = default(int);
		/// <summary>
		/// For example, roleId 1, partnerId 2 and upgradeLevel 3 serialize as 08 01 10 02 18 03.
		/// With upgradeLevel 0 the last two bytes are dropped, and the reader still sees 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeLevel
		{
			get { return _upgradeLevel; }
			set { _upgradeLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
