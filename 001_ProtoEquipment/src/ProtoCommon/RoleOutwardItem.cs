/*
 * Holds one outward entry for a role: an int id, a string partType and an int shadeId under tags 1
 * to 3. ShapeItem keeps a list of these in its items.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RoleOutwardItem")]
	public class RoleOutwardItem : global::ProtoBuf.IExtensible
	{
		public RoleOutwardItem() {}

		private int _id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// partType is a string. An empty value is the default and is not written, so a receiver
		/// gets an empty string rather than null when the part type is absent.
		/// </summary>
		private string _partType = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"partType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string partType
		{
			get { return _partType; }
			set { _partType = value; }
		}

		/// <summary>
		/// A shadeId of 0 is omitted on the wire and decodes back as 0.
		/// </summary>
		private int _shadeId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shadeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shadeId
		{
			get { return _shadeId; }
			set { _shadeId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
