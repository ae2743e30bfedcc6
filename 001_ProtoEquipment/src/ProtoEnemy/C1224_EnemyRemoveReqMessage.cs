/*
 * Request naming one enemy by id in varint field 1. An id of 0 is left out, which leaves the
 * message empty on the wire.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1224_EnemyRemoveReqMessage")]
	public class C1224_EnemyRemoveReqMessage : global::ProtoBuf.IExtensible
	{
		public C1224_EnemyRemoveReqMessage() {}

		/// <summary>
		/// For example, id 300 is written as 0x08 0xAC 0x02, with two payload bytes because it is
		/// above 127.
		/// </summary>
		private int _enemyId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"enemyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enemyId
		{
			get { return _enemyId; }
			set { _enemyId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
