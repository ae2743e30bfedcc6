/*
 * Holds partnerId and indexId as protobuf-net varint fields 1 and 2. Both are left off the wire
 * when they are 0.
 */
using System;
using System.Collections.Generic;
namespace ProtoPartner
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PartnerBattleInfoItem")]
	public class PartnerBattleInfoItem : global::ProtoBuf.IExtensible
	{
		public PartnerBattleInfoItem() {}

		private int _partnerId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int partnerId
		{
			get { return _partnerId; }
			set { _partnerId = value; }
		}
		private int _indexId = default(int);
		/// <summary>
		/// Because 0 is omitted, an entry with indexId 0 and one with no indexId read back the
		/// same. partnerId 3 with indexId 2 is sent as 08 03 10 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
