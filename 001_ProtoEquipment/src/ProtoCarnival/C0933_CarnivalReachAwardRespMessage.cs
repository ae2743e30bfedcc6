/*
 * Response body whose command number, 933, is listed in the ProtoCarnival enum. It carries three
 * varint ints and one string under tags 1 to 4. Every field that equals its DefaultValue (0 or "")
 * is skipped on write, and readers fall back to those same values.
 */
namespace ProtoCarnival
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0933_CarnivalReachAwardRespMessage")]
	public class C0933_CarnivalReachAwardRespMessage : global::ProtoBuf.IExtensible
	{
		public C0933_CarnivalReachAwardRespMessage() {}

		private int _clearHintItemId;
		/// <summary>
		/// Peers match fields only by tag number, so renumbering any ProtoMember breaks decoding
		/// against peers that still use the old number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clearHintItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int clearHintItemId
		{
			get { return _clearHintItemId; }
			set { _clearHintItemId = value; }
		}

		private string _info = string.Empty;
		/// <summary>
		/// A null info is not written either, so a receiver reads it back as the empty-string
		/// initializer rather than as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _reachId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reachId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reachId
		{
			get { return _reachId; }
			set { _reachId = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Unknown tags from a newer peer are parked here instead of being dropped.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
