/*
 * Describes a message that combines scalar settings with two repeated nested-message lists,
 * dimensionItems under tag 2 and nannyItems under tag 3. Ints travel as varints and the float
 * offset as a fixed 4-byte value, and scalars equal to their defaults are skipped. Merging data
 * into an existing instance adds to both lists rather than replacing them, so a reused object
 * keeps its earlier entries unless they are cleared.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildInfantItem")]
	public class ChildInfantItem : global::ProtoBuf.IExtensible
	{
		public ChildInfantItem() {}

		private int _declineInterval;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"declineInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int declineInterval
		{
			get { return _declineInterval; }
			set { _declineInterval = value; }
		}

		/// <summary>
		/// The list is readonly and get-only, so the reference cannot be replaced and only its
		/// contents can change. Each element is written as its own tag 2 field.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildInfantDimensionItem> _dimensionItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildInfantDimensionItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"dimensionItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildInfantDimensionItem> dimensionItems
		{
			get { return _dimensionItems; }
		}

		/// <summary>
		/// Same pattern as dimensionItems, under tag 3; the elements keep the order they are listed
		/// in.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildInfantNannyItem> _nannyItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildInfantNannyItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"nannyItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildInfantNannyItem> nannyItems
		{
			get { return _nannyItems; }
		}

		private int _nannyTimeLeft;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nannyTimeLeft", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nannyTimeLeft
		{
			get { return _nannyTimeLeft; }
			set { _nannyTimeLeft = value; }
		}

		private int _needMinutes;
		/// <summary>
		/// needMinutes and totalMinutes are independent ints, and nothing in this class keeps one
		/// at or below the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"needMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int needMinutes
		{
			get { return _needMinutes; }
			set { _needMinutes = value; }
		}

		private float _offset;
		/// <summary>
		/// FixedSize writes the float as 4 bytes after tag byte 0x35 (field 6, wire type 5). 0.0f
		/// equals the default and is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float offset
		{
			get { return _offset; }
			set { _offset = value; }
		}

		private int _operateCD;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"operateCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int operateCD
		{
			get { return _operateCD; }
			set { _operateCD = value; }
		}

		private string _operateName = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"operateName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string operateName
		{
			get { return _operateName; }
			set { _operateName = value; }
		}

		private int _totalMinutes;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"totalMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalMinutes
		{
			get { return _totalMinutes; }
			set { _totalMinutes = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// With createIfMissing set to false, this returns the stored extension, which stays null
		/// until unknown fields are read or extension data is added.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
