/*
 * Protobuf-net message with a single repeated list of int chestInstanceId values at tag 1.
 */
namespace ProtoChest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2373_ChestDisappearNotifyMessage")]
	public class C2373_ChestDisappearNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2373_ChestDisappearNotifyMessage() {}

		/// <summary>
		/// Not marked IsPacked, so each id is written as its own tag and varint; three ids become
		/// three tag-1 entries that deserializing appends to this readonly list in order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _chestInstanceId = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"chestInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> chestInstanceId
		{
			get { return _chestInstanceId; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
