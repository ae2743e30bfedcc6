/*
 * Protobuf-net reply contract carrying childId and conditionId on tags 1 and 2 and a repeated
 * ChildAttributeDataItem list on tag 3. The scalars are skipped while at their defaults, and
 * unknown tags are kept in the extension object.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1922_ChildEquipmentDoffRespMessage")]
	public class C1922_ChildEquipmentDoffRespMessage : global::ProtoBuf.IExtensible
	{
		public C1922_ChildEquipmentDoffRespMessage() {}

		private string _childId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"childId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string childId
		{
			get { return _childId; }
			set { _childId = value; }
		}

		/// <summary>
		/// Same tag number and encoding as conditionId in the matching request, so a value of 0 is
		/// omitted here too.
		/// </summary>
		private int _conditionId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"conditionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int conditionId
		{
			get { return _conditionId; }
			set { _conditionId = value; }
		}

		/// <summary>
		/// Get-only and allocated with the object, so it is never null. Decoding appends every
		/// tag-3 entry here, and an empty list contributes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> _items = new global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
