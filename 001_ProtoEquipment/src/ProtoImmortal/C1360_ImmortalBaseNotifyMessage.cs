/*
 * Notify message made only of three repeated fields: baseItems, items and scoreItems on tags 1 to
 * 3. Each list is created with the object and is readonly, so consumers can iterate without null
 * checks. An empty list writes nothing, and a message with all three empty encodes to zero bytes.
 * The three lists are independent, and nothing here ties the position of an entry in one list to
 * any other list.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1360_ImmortalBaseNotifyMessage")]
	public class C1360_ImmortalBaseNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1360_ImmortalBaseNotifyMessage() {}

		/// <summary>
		/// protobuf-net appends each tag-1 entry to this existing list in the order received,
		/// keeping repeats.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalBaseItem> _baseItems = new global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"baseItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalBaseItem> baseItems
		{
			get { return _baseItems; }
		}

		/// <summary>
		/// The ImmortalItem entries arrive in wire order. Deserializing twice into the same
		/// instance doubles the entries, because existing ones are not cleared.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalItem> _items = new global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalItem> items
		{
			get { return _items; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalScoreItem> _scoreItems = new global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalScoreItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"scoreItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoImmortal.ImmortalScoreItem> scoreItems
		{
			get { return _scoreItems; }
		}

		/// <summary>
		/// Keeps unrecognised tags across a read-and-write cycle; it is created lazily by the
		/// Extensible helper.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
