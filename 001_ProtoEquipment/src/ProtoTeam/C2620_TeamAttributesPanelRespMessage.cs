/*
 * Response holding a repeated list of ProtoCommon.AttriTypeValueItem under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2620_TeamAttributesPanelRespMessage")]
	public class C2620_TeamAttributesPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2620_TeamAttributesPanelRespMessage() {}

		/// <summary>
		/// The list is readonly and has no setter. protobuf-net fills it through the getter,
		/// appending each decoded item. Each element is written as its own tag 1 sub-message, and
		/// an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItems = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItems
		{
			get { return _attrItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
