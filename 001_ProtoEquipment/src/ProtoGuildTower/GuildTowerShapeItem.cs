/*
 * Shape option contract with desc and name strings plus num and shapeId ints, as fields 1 to 4;
 * C1300_GuildTowerPanelRespMessage.shapeItems holds a list of them.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildTowerShapeItem")]
	public class GuildTowerShapeItem : global::ProtoBuf.IExtensible
	{
		public GuildTowerShapeItem() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// num has no bounds here, so a negative num would still encode, taking ten bytes as a
		/// varint.
		/// </summary>
		private int _num;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}

		/// <summary>
		/// shapeId is field 4 here but field 6 in C1300_GuildTowerPanelRespMessage and field 1 in
		/// C1301_GuildTowerEnterReqMessage; each number is local to its own contract.
		/// </summary>
		private int _shapeId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"shapeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeId
		{
			get { return _shapeId; }
			set { _shapeId = value; }
		}

		/// <summary>
		/// Unknown fields inside each shape entry are preserved here, separately from the enclosing
		/// message's store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
