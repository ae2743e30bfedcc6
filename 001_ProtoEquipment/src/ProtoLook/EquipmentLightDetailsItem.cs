/*
 * Describes one entry of lightDetailsItems as an int, a string and an int in protobuf fields 1 to
 * 3, each omitted while it equals its default of 0 or an empty string.
 */
namespace ProtoLook
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EquipmentLightDetailsItem")]
	public class EquipmentLightDetailsItem : global::ProtoBuf.IExtensible
	{
		public EquipmentLightDetailsItem() {}

		/// <summary>
		/// The explicit default(int) initializer gives the same 0 as an uninitialized field and
		/// matches the DefaultValue attribute, so a fresh instance writes no bytes for type.
		/// </summary>
		private int _type = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
