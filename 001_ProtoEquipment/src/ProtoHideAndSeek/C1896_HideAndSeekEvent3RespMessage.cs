/*
 * Reply carrying a single map position as mapX and mapY integers at fields 1 and 2, and nothing
 * else.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1896_HideAndSeekEvent3RespMessage")]
	public class C1896_HideAndSeekEvent3RespMessage : global::ProtoBuf.IExtensible
	{
		public C1896_HideAndSeekEvent3RespMessage() {}

		private int _mapX;
		/// <summary>
		/// Coordinates use TwosComplement, so (0, 0) writes an empty body and still reads back as
		/// (0, 0), while a negative coordinate costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapX
		{
			get { return _mapX; }
			set { _mapX = value; }
		}

		private int _mapY;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mapY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapY
		{
			get { return _mapY; }
			set { _mapY = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
