/*
 * Response contract whose only field is a repeated list of head entries at tag 1, each written as
 * its own length-delimited sub-message.
 */
using System;
using System.Collections.Generic;
namespace ProtoRole
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1660_RoleHeadListRespMessage")]
	public class C1660_RoleHeadListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1660_RoleHeadListRespMessage() {}

		/// <summary>
		/// Readonly and getter-only, so the serializer adds decoded items to this existing list;
		/// decoding into a used instance appends rather than replaces. An item with icon = 5 and
		/// have = true goes out as 0A 04 08 05 10 01, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleHeadItem> _HeadIconList = new global::System.Collections.Generic.List<RoleHeadItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"HeadIconList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleHeadItem> HeadIconList
		{
			get { return _HeadIconList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
