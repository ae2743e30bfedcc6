/*
 * Carries a float, a string and an int as a protobuf-net message under tags 1 to 3, and each is
 * skipped on write while it equals its default.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildBornItem")]
	public class ChildBornItem : global::ProtoBuf.IExtensible
	{
		public ChildBornItem() {}

		private float _bornCountdown;
		/// <summary>
		/// FixedSize writes the float as a 4-byte value after tag byte 0x0D (field 1, wire type 5),
		/// so its size does not change with the value.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bornCountdown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float bornCountdown
		{
			get { return _bornCountdown; }
			set { _bornCountdown = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _totalTime;
		/// <summary>
		/// TwosComplement writes totalTime as a varint, and a value of zero is left out entirely.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalTime
		{
			get { return _totalTime; }
			set { _totalTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
