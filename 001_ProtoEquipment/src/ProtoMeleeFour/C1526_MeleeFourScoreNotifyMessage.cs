/*
 * Carries a score update as a single repeated field of MeleeFourScoreItem entries at tag 1, with
 * nothing else in the body.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1526_MeleeFourScoreNotifyMessage")]
	public class C1526_MeleeFourScoreNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1526_MeleeFourScoreNotifyMessage() {}

		/// <summary>
		/// An update with no entries serialises to an empty body. Readers then see an empty list
		/// rather than null, because the list is created with the object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MeleeFourScoreItem> _items = new global::System.Collections.Generic.List<MeleeFourScoreItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MeleeFourScoreItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
