/*
 * Replies with a desc string, two enter counts, a list of DifficultItem entries and a shopId under
 * tags 1 to 5. Scalar fields at their default are not written and read back as that default. The
 * list is created with the object, so it is empty, not null, when no tag-3 entries arrive.
 */
namespace ProtoClimb
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1645_ClimbSelectPanelRespMessage")]
	public class C1645_ClimbSelectPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1645_ClimbSelectPanelRespMessage() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _enterCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"enterCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int enterCount
		{
			get { return _enterCount; }
			set { _enterCount = value; }
		}

		/// <summary>
		/// Filled through the getter, since there is no setter. Decoding into a reused instance
		/// appends to the existing entries unless the list is cleared first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoClimb.DifficultItem> _items = new global::System.Collections.Generic.List<global::ProtoClimb.DifficultItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoClimb.DifficultItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// Separate from enterCount and linked to it only by name. Nothing here ties the two values
		/// together or checks one against the other.
		/// </summary>
		private int _maxEnterCount;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxEnterCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxEnterCount
		{
			get { return _maxEnterCount; }
			set { _maxEnterCount = value; }
		}

		/// <summary>
		/// Tag 5 gives key byte 0x28.
		/// </summary>
		private int _shopId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
