/*
 * Gathers a role's shape data under tags 1 to 9: six int fields (bipId, driverID, passengerPos,
 * poseId, soundEffectId and type), two floats (scale and y), and a list of RoleOutwardItem. The
 * ints are varints and the floats are fixed four-byte values. Every scalar field defaults to zero
 * and is omitted at zero, so a ShapeItem whose only content is its items list serializes just
 * those tag-3 records.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeItem")]
	public class ShapeItem : global::ProtoBuf.IExtensible
	{
		public ShapeItem() {}

		private int _bipId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bipId
		{
			get { return _bipId; }
			set { _bipId = value; }
		}

		private int _driverID;
		/// <summary>
		/// Follows the same varint rule: driverID under tag 2 writes tag byte 0x10.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"driverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int driverID
		{
			get { return _driverID; }
			set { _driverID = value; }
		}

		/// <summary>
		/// This is a getter-only list. Decoding appends each RoleOutwardItem to the existing
		/// instance in arrival order, so reusing a ShapeItem for a second read keeps the first
		/// read's items unless they are cleared.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> _items = new global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.RoleOutwardItem> items
		{
			get { return _items; }
		}

		private int _passengerPos;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"passengerPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int passengerPos
		{
			get { return _passengerPos; }
			set { _passengerPos = value; }
		}

		private int _poseId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"poseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int poseId
		{
			get { return _poseId; }
			set { _poseId = value; }
		}

		private float _scale;
		/// <summary>
		/// A scale of 0 cannot be told apart from an absent field, since 0.0 is the default and is
		/// skipped. A scale of 1.5 writes tag byte 0x35 and then four bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"scale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float scale
		{
			get { return _scale; }
			set { _scale = value; }
		}

		private int _soundEffectId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"soundEffectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int soundEffectId
		{
			get { return _soundEffectId; }
			set { _soundEffectId = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private float _y;
		/// <summary>
		/// Tag 9 with wire type 5 gives tag byte 0x4D ((9 &lt;&lt; 3) | 5). This y is a float,
		/// unlike the int z in PointItem.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y
		{
			get { return _y; }
			set { _y = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
