/*
 * Defines a contract of an int at tag 1 and one nested ArenaRoleItem at tag 2. The nested item is
 * written as a length-delimited sub-message and is absent from the wire when null.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0699_ArenaDarkTargetDataNotifyMessage")]
	public class C0699_ArenaDarkTargetDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0699_ArenaDarkTargetDataNotifyMessage() {}

		private int _countDown;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"countDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int countDown
		{
			get { return _countDown; }
			set { _countDown = value; }
		}

		/// <summary>
		/// Null by default. A message without tag 2 leaves it null, so code reading targetItem must
		/// handle null.
		/// </summary>
		private global::ProtoArena.ArenaRoleItem _targetItem = default(global::ProtoArena.ArenaRoleItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"targetItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoArena.ArenaRoleItem targetItem
		{
			get { return _targetItem; }
			set { _targetItem = value; }
		}

		/// <summary>
		/// Lazily created store for fields this contract does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
