/*
 * Describes a point with eight optional fields: int actionId, questId and shortcut, string mapId
 * and npcId, float x and y, and int z. The two floats use fixed 32-bit encoding while the ints use
 * varints, so x and y cost four bytes whenever they are written, but small ints cost one or two.
 * PathSearchPointItem embeds one of these.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PointItem")]
	public class PointItem : global::ProtoBuf.IExtensible
	{
		public PointItem() {}

		private int _actionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int actionId
		{
			get { return _actionId; }
			set { _actionId = value; }
		}

		/// <summary>
		/// mapId is a string, not an int, and it starts empty so an unset value is omitted.
		/// </summary>
		private string _mapId = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}

		private string _npcId = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcId
		{
			get { return _npcId; }
			set { _npcId = value; }
		}

		private int _questId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}

		private int _shortcut;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shortcut", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shortcut
		{
			get { return _shortcut; }
			set { _shortcut = value; }
		}

		private float _x;
		/// <summary>
		/// FixedSize for a float means wire type 5: x under tag 6 writes tag byte 0x35 ((6 &lt;&lt;
		/// 3) | 5) followed by four little-endian IEEE bytes. A value of 0.0 matches the default
		/// and is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x
		{
			get { return _x; }
			set { _x = value; }
		}

		private float _y;
		/// <summary>
		/// Under tag 7 the tag byte is 0x3D ((7 &lt;&lt; 3) | 5), followed by the same four-byte
		/// float layout as x.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		private int _z;
		/// <summary>
		/// Unlike x and y, z is an int and uses a varint. A value of 100 takes one byte after the
		/// tag byte 0x40 ((8 &lt;&lt; 3) | 0), while a negative z takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int z
		{
			get { return _z; }
			set { _z = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds any fields with tags outside 1 to 8, so they survive a read followed by a write.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
