/*
 * Message of five optional fields: an int immortalId, a string instanceId, an int level, a string
 * name and an int specialType, on tags 1 to 5 in alphabetical order. Every field starts at its
 * declared default, so a zero or empty value is not sent and reads back the same. There are no
 * nested or repeated fields, so a fresh instance encodes to zero bytes.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ImmortalBattleInfoItem")]
	public class ImmortalBattleInfoItem : global::ProtoBuf.IExtensible
	{
		public ImmortalBattleInfoItem() {}

		private int _immortalId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"immortalId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int immortalId
		{
			get { return _immortalId; }
			set { _immortalId = value; }
		}

		/// <summary>
		/// instanceId is a string alongside the int immortalId, so the two fields cannot be
		/// compared or swapped without conversion.
		/// </summary>
		private string _instanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"instanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string instanceId
		{
			get { return _instanceId; }
			set { _instanceId = value; }
		}

		/// <summary>
		/// level passes through as any int; range rules, if any, are enforced elsewhere.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// The name specialType also appears in ImmortalItem on tag 7 rather than tag 5, so the
		/// field has to be copied by name, not by tag.
		/// </summary>
		private int _specialType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"specialType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialType
		{
			get { return _specialType; }
			set { _specialType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
