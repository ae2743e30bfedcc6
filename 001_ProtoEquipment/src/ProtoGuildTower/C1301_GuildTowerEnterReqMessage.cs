/*
 * Request contract carrying a single shapeId int as field 1, with the same name and type as the
 * ids in C1300_GuildTowerPanelRespMessage.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1301_GuildTowerEnterReqMessage")]
	public class C1301_GuildTowerEnterReqMessage : global::ProtoBuf.IExtensible
	{
		public C1301_GuildTowerEnterReqMessage() {}

		private int _shapeId;
		/// <summary>
		/// A shapeId of 0 is not serialized, so the receiver cannot tell a request for 0 from an
		/// empty request.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeId
		{
			get { return _shapeId; }
			set { _shapeId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
