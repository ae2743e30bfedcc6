/*
 * One attribute entry with type, value, changedValue, talent and talentMax integers, used as the
 * element of ChildAttributeItem.items and C1932_ChildTravelRewardRespMessage.items. protobuf-net
 * places the five fields under tags 1 to 5, and any field equal to 0 is omitted.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildAttributeDataItem")]
	public class ChildAttributeDataItem : global::ProtoBuf.IExtensible
	{
		public ChildAttributeDataItem() {}

		private int _changedValue;
		/// <summary>
		/// Key 0x08 (tag 1). Negative values are allowed by the int type, and TwosComplement writes
		/// -1 as 0x08, nine 0xFF bytes and 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"changedValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changedValue
		{
			get { return _changedValue; }
			set { _changedValue = value; }
		}

		private int _talent;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"talent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int talent
		{
			get { return _talent; }
			set { _talent = value; }
		}

		private int _talentMax;
		/// <summary>
		/// talentMax is a separate field; nothing in this class keeps talent at or below talentMax.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"talentMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int talentMax
		{
			get { return _talentMax; }
			set { _talentMax = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _value;
		/// <summary>
		/// The setter assigns the keyword value to the field _value; a value of 50 under tag 5 goes
		/// out as 0x28 0x32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			set { _value = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
