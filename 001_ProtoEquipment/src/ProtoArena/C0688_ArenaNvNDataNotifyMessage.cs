/*
 * Holds two repeated ArenaRoleItem lists (tags 1 and 2) and one int (tag 3) as a protobuf-net
 * contract. The serializer matches fields by tag number, not by property name or order, so
 * renumbering a tag breaks existing senders and readers. The extension store at the end keeps any
 * fields this class does not declare, so they are written back out.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0688_ArenaNvNDataNotifyMessage")]
	public class C0688_ArenaNvNDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0688_ArenaNvNDataNotifyMessage() {}

		/// <summary>
		/// Readonly and created up front, so the getter never returns null. With no setter, the
		/// deserializer adds decoded elements to this existing list, and a message without tag 1
		/// leaves it empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaRoleItem> _arenaSelfRoleItem = new global::System.Collections.Generic.List<global::ProtoArena.ArenaRoleItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"arenaSelfRoleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaRoleItem> arenaSelfRoleItem
		{
			get { return _arenaSelfRoleItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaRoleItem> _arenaTargetRoleItem = new global::System.Collections.Generic.List<global::ProtoArena.ArenaRoleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"arenaTargetRoleItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaRoleItem> arenaTargetRoleItem
		{
			get { return _arenaTargetRoleItem; }
		}

		private int _countDown;
		/// <summary>
		/// Zero equals the declared default, so it is left out when writing. A reader that gets no
		/// tag 3 also sees zero, so an explicit zero and a missing value look the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"countDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countDown
		{
			get { return _countDown; }
			set { _countDown = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Extensible.GetExtensionObject creates the store only when createIfMissing is true, so it
		/// stays null for messages with no unknown fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
