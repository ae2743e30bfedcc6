/*
 * Carries one int, battleScore, under tag 1 as the baby equipment part of GoodsBaseItem.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BabyEquipItem")]
	public class BabyEquipItem : global::ProtoBuf.IExtensible
	{
		public BabyEquipItem() {}

		/// <summary>
		/// A score of 0 is not written. A negative score is still encoded, taking ten bytes.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
