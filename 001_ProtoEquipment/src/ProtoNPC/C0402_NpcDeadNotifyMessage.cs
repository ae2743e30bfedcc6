/*
 * Notify message carrying only a list of ProtoTml.UiItem entries under field 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoNPC
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0402_NpcDeadNotifyMessage")]
	public class C0402_NpcDeadNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0402_NpcDeadNotifyMessage() {}

		/// <summary>
		/// The list exists from construction and has no setter, so it is never null. Reading
		/// appends each UiItem in wire order, and an absent field leaves the list empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoTml.UiItem> _item = new global::System.Collections.Generic.List<ProtoTml.UiItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoTml.UiItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
