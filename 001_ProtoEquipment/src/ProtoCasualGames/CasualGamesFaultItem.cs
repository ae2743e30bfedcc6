/*
 * One entry of FindingFaultItem.items, with an int resId, x and y coordinates and a left flag
 * under tags 1 to 4. Each field is skipped when it equals its default. An entry with resId 0 at
 * (0,0) and left false therefore encodes as a zero-length nested message, yet it still counts as
 * one list element when decoded.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CasualGamesFaultItem")]
	public class CasualGamesFaultItem : global::ProtoBuf.IExtensible
	{
		public CasualGamesFaultItem() {}

		private int _resId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resId
		{
			get { return _resId; }
			set { _resId = value; }
		}

		private int _x;
		/// <summary>
		/// x and y are varints without zigzag, so a negative coordinate such as -1 takes ten bytes,
		/// while 100 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}

		private int _y;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}

		private bool _left;
		/// <summary>
		/// left is written only when true.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"left", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool left
		{
			get { return _left; }
			set { _left = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
