/*
 * Request carrying an enemy id, a wantedType and an int reward as varint fields 1 to 3. wantedType
 * has the same name and int type as the fields in EnemyIssueConsumeItem and EnemyWantedItem.
 * Nothing here checks the value against the options offered in the panel response.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1222_EnemyIssueWantedReqMessage")]
	public class C1222_EnemyIssueWantedReqMessage : global::ProtoBuf.IExtensible
	{
		public C1222_EnemyIssueWantedReqMessage() {}

		private int _enemyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enemyId
		{
			get { return _enemyId; }
			set { _enemyId = value; }
		}

		private int _wantedType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wantedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wantedType
		{
			get { return _wantedType; }
			set { _wantedType = value; }
		}

		/// <summary>
		/// reward is a bare int, not an EnemyRewardItem. A value of 0 is left out and reads back as
		/// 0.
		/// </summary>
		private int _reward;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
