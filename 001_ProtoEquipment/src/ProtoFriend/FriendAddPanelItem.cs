/*
 * Entry that wraps a nested FriendBaseItem (tag 1) alongside an integer type (tag 2); the base
 * fields travel as a length-prefixed sub-message inside this one.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendAddPanelItem")]
	public class FriendAddPanelItem : global::ProtoBuf.IExtensible
	{
		public FriendAddPanelItem() {}

		/// <summary>
		/// Null until assigned or until tag 1 is decoded, so a received entry whose base part was
		/// not sent has a null baseItem.
		/// </summary>
		private global::ProtoFriend.FriendBaseItem _baseItem = default(global::ProtoFriend.FriendBaseItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFriend.FriendBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}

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
