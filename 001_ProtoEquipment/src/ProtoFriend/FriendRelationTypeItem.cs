/*
 * Small record of two optional integers, leftNumber (tag 1) and openLevel (tag 2), that
 * FriendRelationItem holds in its list; protobuf-net encodes each as a varint and skips either
 * while it is 0.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendRelationTypeItem")]
	public class FriendRelationTypeItem : global::ProtoBuf.IExtensible
	{
		public FriendRelationTypeItem() {}

		/// <summary>
		/// Negative values are accepted without checks and, through TwosComplement, each costs ten
		/// bytes on the wire.
		/// </summary>
		private int _leftNumber;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"leftNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftNumber
		{
			get { return _leftNumber; }
			set { _leftNumber = value; }
		}

		private int _openLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"openLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int openLevel
		{
			get { return _openLevel; }
			set { _openLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
