/*
 * Groups a repeated list of FriendRelationTypeItem (tag 1) with an integer relationType (tag 2);
 * C1219_FriendRelationNotifyMessage nests one of these as its item.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendRelationItem")]
	public class FriendRelationItem : global::ProtoBuf.IExtensible
	{
		public FriendRelationItem() {}

		/// <summary>
		/// Readonly and getter-only: decoded entries are appended to this instance in wire order,
		/// so the list is never null but may be empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFriend.FriendRelationTypeItem> _items = new global::System.Collections.Generic.List<global::ProtoFriend.FriendRelationTypeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFriend.FriendRelationTypeItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// A relationType of 0 is not written and reads back as 0.
		/// </summary>
		private int _relationType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"relationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int relationType
		{
			get { return _relationType; }
			set { _relationType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
