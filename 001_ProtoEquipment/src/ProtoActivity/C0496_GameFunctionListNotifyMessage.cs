/*
 * Defines a protobuf-net message whose only field is a repeated GameFunctionDataItem list under
 * tag 1. An empty list serializes to nothing.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0496_GameFunctionListNotifyMessage")]
	public class C0496_GameFunctionListNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0496_GameFunctionListNotifyMessage() {}

		/// <summary>
		/// Each element is written as its own length-prefixed entry under tag 1. Because the list
		/// is readonly with no setter, decoding adds elements to the existing list rather than
		/// replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.GameFunctionDataItem> _gameFunctionDataItemList = new global::System.Collections.Generic.List<global::ProtoActivity.GameFunctionDataItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"gameFunctionDataItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.GameFunctionDataItem> gameFunctionDataItemList
		{
			get { return _gameFunctionDataItemList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
