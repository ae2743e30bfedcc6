/*
 * Nested contract pairing a float curHp with an int maxHp; it is the type of all three NpcItem
 * members.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DownNpcItem")]
	public class DownNpcItem : global::ProtoBuf.IExtensible
	{
		public DownNpcItem() {}

		private float _curHp;
		/// <summary>
		/// FixedSize makes curHp a four-byte little-endian float after tag 0x0D, whatever its
		/// value; 0.0 is skipped.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curHp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curHp
		{
			get { return _curHp; }
			set { _curHp = value; }
		}

		/// <summary>
		/// Kept as an int while curHp is a float, so C# arithmetic mixing the two promotes to
		/// float; a maxHp of 0 is left off the wire.
		/// </summary>
		private int _maxHp;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxHp
		{
			get { return _maxHp; }
			set { _maxHp = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
