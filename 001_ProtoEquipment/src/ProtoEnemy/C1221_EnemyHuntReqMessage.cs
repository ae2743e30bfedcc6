/*
 * Request naming one enemy by id together with an int type, as varint fields 1 and 2. Both default
 * to 0 and are left out when 0.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1221_EnemyHuntReqMessage")]
	public class C1221_EnemyHuntReqMessage : global::ProtoBuf.IExtensible
	{
		public C1221_EnemyHuntReqMessage() {}

		private int _enemyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enemyId
		{
			get { return _enemyId; }
			set { _enemyId = value; }
		}

		/// <summary>
		/// A type of 0 is not sent, so the receiver gets the same bytes as for a request that set
		/// no type at all.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
