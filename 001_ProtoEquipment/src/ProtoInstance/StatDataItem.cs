/*
 * Battle statistics block: an MVP role id and ShapeItem plus a per-role list of
 * BattleStatRoleItem, as protobuf fields 1 to 3, with unknown fields kept in the extension object.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StatDataItem")]
	public class StatDataItem : global::ProtoBuf.IExtensible
	{
		public StatDataItem() {}

		/// <summary>
		/// 0 is the default and is not written, so a 0 mvpRoleId reads the same as a missing one.
		/// </summary>
		private int _mvpRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mvpRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mvpRoleId
		{
			get { return _mvpRoleId; }
			set { _mvpRoleId = value; }
		}

		/// <summary>
		/// Null until field 2 is decoded or assigned; an absent mvpShape leaves it null.
		/// </summary>
		private global::ProtoCommon.ShapeItem _mvpShape = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mvpShape", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem mvpShape
		{
			get { return _mvpShape; }
			set { _mvpShape = value; }
		}

		/// <summary>
		/// Getter-only list; decoding appends entries in wire order, and merging into an existing
		/// instance adds to entries already present instead of clearing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem> _roleData = new global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"roleData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.BattleStatRoleItem> roleData
		{
			get { return _roleData; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
