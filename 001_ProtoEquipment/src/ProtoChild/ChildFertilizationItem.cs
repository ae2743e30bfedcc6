/*
 * Pairs an int with a repeated list of ChildFertilizationMethodItem messages as a protobuf-net
 * contract under tags 1 and 2.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildFertilizationItem")]
	public class ChildFertilizationItem : global::ProtoBuf.IExtensible
	{
		public ChildFertilizationItem() {}

		private int _marryLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"marryLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int marryLevel
		{
			get { return _marryLevel; }
			set { _marryLevel = value; }
		}

		/// <summary>
		/// The list is readonly and get-only, so protobuf-net adds decoded elements to this same
		/// instance. Each element is written as its own length-prefixed field behind tag byte 0x12,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildFertilizationMethodItem> _methodItems = new global::System.Collections.Generic.List<global::ProtoChild.ChildFertilizationMethodItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"methodItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildFertilizationMethodItem> methodItems
		{
			get { return _methodItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
