/*
 * Response message holding a boss shape, an integer detail, a list of AncientWorldRewardItem
 * entries, and a team target id and type. Each member is bound to a fixed protobuf field number
 * from 1 to 5, so renumbering or reusing a number breaks decoding of messages from the other side.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1940_AncientWorldPanelRespMessage")]
	public class C1940_AncientWorldPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1940_AncientWorldPanelRespMessage() {}

		private global::ProtoCommon.ShapeItem _bossShape = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem bossShape
		{
			get { return _bossShape; }
			set { _bossShape = value; }
		}

		private int _detail;
		/// <summary>
		/// TwosComplement writes the int as a plain varint, so 300 goes out as 0xAC 0x02 after tag
		/// byte 16, which is field 2 shifted left three bits with wire type 0; any negative value
		/// takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		/// <summary>
		/// Entries keep their wire order, and merging into an instance that already holds items
		/// appends to them instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoAncientWorld.AncientWorldRewardItem> _rewards = new global::System.Collections.Generic.List<global::ProtoAncientWorld.AncientWorldRewardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAncientWorld.AncientWorldRewardItem> rewards
		{
			get { return _rewards; }
		}

		private int _teamTargetId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"teamTargetId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamTargetId
		{
			get { return _teamTargetId; }
			set { _teamTargetId = value; }
		}

		private int _teamTargetType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"teamTargetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int teamTargetType
		{
			get { return _teamTargetType; }
			set { _teamTargetType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
