/*
 * Notification body carrying a battleScore integer for an id, with battleScore at tag 1 and id at
 * tag 2 in protobuf-net encoding.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1934_ChildBattleScoreNotifyMessage")]
	public class C1934_ChildBattleScoreNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1934_ChildBattleScoreNotifyMessage() {}

		private int _battleScore;
		/// <summary>
		/// TwosComplement stores the int as a normal varint: battleScore 1000 becomes 0x08 0xE8
		/// 0x07, a negative score costs ten bytes, and 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
