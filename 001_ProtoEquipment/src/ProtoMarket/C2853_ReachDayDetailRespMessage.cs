/*
 * Returns a list of ReachCondItem entries at tag 1 and an int id at tag 2 as a protobuf-net
 * message.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2853_ReachDayDetailRespMessage")]
	public class C2853_ReachDayDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2853_ReachDayDetailRespMessage() {}

		/// <summary>
		/// The reference is read-only and created at construction, so items is never null;
		/// deserialization appends each tag 1 entry to it in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ReachCondItem> _items = new global::System.Collections.Generic.List<ReachCondItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ReachCondItem> items
		{
			get { return _items; }
		}
		private int _id = default(int);
		/// <summary>
		/// id is tag 2 even though it is declared after the list, and an id of 0 is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
