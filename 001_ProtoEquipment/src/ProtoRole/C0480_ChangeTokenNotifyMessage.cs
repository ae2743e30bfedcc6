/*
 * Carries a list of TokenItem entries as repeated protobuf field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0480_ChangeTokenNotifyMessage")]
	public class C0480_ChangeTokenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0480_ChangeTokenNotifyMessage() {}

		/// <summary>
		/// Read-only and created with the object, so it is never null. Decoding appends entries
		/// rather than replacing the list, and an empty list adds no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TokenItem> _tokenItemList = new global::System.Collections.Generic.List<TokenItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"tokenItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TokenItem> tokenItemList
		{
			get { return _tokenItemList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
