/*
 * Carries an int num at tag 1 and a list of SeanceExpendItem at tag 2. The list property has no
 * setter, so protobuf-net fills it in place while decoding.
 */
using System;
using System.Collections.Generic;
namespace ProtoSeance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0870_SeancePanelRespMessage")]
	public class C0870_SeancePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0870_SeancePanelRespMessage() {}

		private int _num = default(int);
		/// <summary>
		/// At its default 0, num is left off the wire, and a reader then keeps the 0 set by the
		/// initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int num
		{
			get { return _num; }
			set { _num = value; }
		}
		/// <summary>
		/// Readonly and created with the object, so it is never null; callers add to it instead of
		/// assigning a new list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoSeance.SeanceExpendItem> _seanceExpendItem = new global::System.Collections.Generic.List<global::ProtoSeance.SeanceExpendItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"seanceExpendItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoSeance.SeanceExpendItem> seanceExpendItem
		{
			get { return _seanceExpendItem; }
		}

		/// <summary>
		/// Stores fields whose tags this class does not declare, so they survive being written
		/// again; it is created only when asked with createIfMissing.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
