/*
 * Defines a protobuf-net message whose only field is a repeated int list under tag 1. Each element
 * is encoded as a varint.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0495_FunctionOpenNotifyMessage")]
	public class C0495_FunctionOpenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0495_FunctionOpenNotifyMessage() {}

		/// <summary>
		/// The list is not marked packed, so each element carries its own key. For example, [5, 7]
		/// is written as 08 05 08 07. Decoding appends to the readonly list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _functionIdList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"functionIdList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> functionIdList
		{
			get { return _functionIdList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
