/*
 * Holds a single optional integer, specialChestNum, which protobuf-net writes as field 1 and reads
 * back as 0 when the field is absent.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4017_ActivityChestV2SpecialChestNotifyMessage")]
	public class C4017_ActivityChestV2SpecialChestNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C4017_ActivityChestV2SpecialChestNotifyMessage() {}

		private int _specialChestNum;
		/// <summary>
		/// TwosComplement writes a plain varint, so 300 becomes the two bytes AC 02, while any
		/// negative value such as -1 takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"specialChestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialChestNum
		{
			get { return _specialChestNum; }
			set { _specialChestNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
