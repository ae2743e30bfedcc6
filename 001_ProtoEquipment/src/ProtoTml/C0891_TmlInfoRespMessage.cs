/*
 * Carries a repeated list of TmlInfoItem records under tag 1; each record is nested
 * length-delimited after its own key 0x0A, in the order it sits in the list.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0891_TmlInfoRespMessage")]
	public class C0891_TmlInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0891_TmlInfoRespMessage() {}

		/// <summary>
		/// Read-only reference; decoding appends into this list and never swaps it out.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TmlInfoItem> _tmlInfoItem = new global::System.Collections.Generic.List<TmlInfoItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"tmlInfoItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TmlInfoItem> tmlInfoItem
		{
			get { return _tmlInfoItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
