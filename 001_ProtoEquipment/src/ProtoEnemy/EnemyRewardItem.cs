/*
 * Reward wrapper holding one int num as varint field 1. With num 0 it has no bytes of its own.
 * Embedded non-null in EnemyIssueConsumeItem, it still writes 0x12 0x00 and reads back non-null.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyRewardItem")]
	public class EnemyRewardItem : global::ProtoBuf.IExtensible
	{
		public EnemyRewardItem() {}

		private int _num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
