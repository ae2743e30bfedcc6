/*
 * Carries a reply holding one repeated list of RewardItem under tag 1, created empty at
 * construction and filled in place on decode.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1521_MeleeFourRewardPanelRespMessage")]
	public class C1521_MeleeFourRewardPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1521_MeleeFourRewardPanelRespMessage() {}

		/// <summary>
		/// RewardItem resolves in ProtoMeleeFour, not ProtoMelee, because this file imports only
		/// System namespaces; an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RewardItem> _items = new global::System.Collections.Generic.List<RewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RewardItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
