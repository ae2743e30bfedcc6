/*
 * Carries the four fields of an equipment-strengthen message: a container type, a goods instance
 * id, a position type and a times count. protobuf-net encodes them by tag, and every field is
 * optional and keeps its default when absent.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0541_EquipmentStrengthenReqMessage")]
	public class C0541_EquipmentStrengthenReqMessage : global::ProtoBuf.IExtensible
	{
		public C0541_EquipmentStrengthenReqMessage() {}

		private int _containerType;
		/// <summary>
		/// Tags 1 to 4 are the wire identity of these fields, and the peer depends on them;
		/// renaming a property is harmless, but renumbering a tag breaks compatibility.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}

		private string _goodsInstanceId = string.Empty;
		/// <summary>
		/// The string starts as empty and is not written while empty, so an absent id reads back as
		/// an empty string, not null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}

		private int _positionType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int positionType
		{
			get { return _positionType; }
			set { _positionType = value; }
		}

		private int _times;
		/// <summary>
		/// A zero count equals the default and is never written; this class does not check the
		/// range of the count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}

		/// <summary>
		/// Unknown tags are buffered here instead of dropped.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
