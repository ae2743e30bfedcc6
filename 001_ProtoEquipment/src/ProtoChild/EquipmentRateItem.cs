/*
 * Pairs a conditionId with a rate as two varint ints under tags 1 and 2. A value of 0 matches
 * DefaultValue and is not written.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentRateItem")]
	public class EquipmentRateItem : global::ProtoBuf.IExtensible
	{
		public EquipmentRateItem() {}

		private int _conditionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"conditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int conditionId
		{
			get { return _conditionId; }
			set { _conditionId = value; }
		}

		private int _rate;
		/// <summary>
		/// With TwosComplement, a rate of 150 is written as key byte 0x10 followed by 0x96 0x01,
		/// while any negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rate
		{
			get { return _rate; }
			set { _rate = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
