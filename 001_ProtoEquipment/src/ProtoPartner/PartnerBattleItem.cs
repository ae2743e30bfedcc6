/*
 * Holds partnerId and upgradeLevel as protobuf-net varint fields 1 and 2. It is the element type
 * of the battle notify message's list.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartnerBattleItem")]
	public class PartnerBattleItem : global::ProtoBuf.IExtensible
	{
		public PartnerBattleItem() {}

		private int _partnerId = default(int);
		/// <summary>
		/// The key byte is 0x08; a value of 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		private int _upgradeLevel = default(int);
		/// <summary>
		/// upgradeLevel at tag 2 uses key byte 0x10. A level of 150 takes two bytes, 96 01, while 0
		/// is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"upgradeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
