/*
 * Wraps a PointItem together with an int which, both optional, under tags 1 and 2.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PathSearchPointItem")]
	public class PathSearchPointItem : global::ProtoBuf.IExtensible
	{
		public PathSearchPointItem() {}

		/// <summary>
		/// PointItem is a class, so this starts null, and it is written only once a PointItem has
		/// been assigned or decoded.
		/// </summary>
		private global::ProtoCommon.PointItem _point = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem point
		{
			get { return _point; }
			set { _point = value; }
		}

		private int _which;
		/// <summary>
		/// A which of 0 is the default and is not sent, so a receiver sees 0 whether or not the
		/// field was present.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"which", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int which
		{
			get { return _which; }
			set { _which = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
