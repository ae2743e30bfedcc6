/*
 * Holds two repeated protobuf fields, a list of ints under field 1 and a list of ShapeItem
 * messages under field 2. Both are exposed as read-only references to lists that deserialization
 * fills in place.
 */
namespace ProtoLogin
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0109_ShapeCacheNotifyMessage")]
	public class C0109_ShapeCacheNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0109_ShapeCacheNotifyMessage() {}

		private readonly global::System.Collections.Generic.List<int> _effectList = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Without IsPacked each int gets its own tag byte, so three values cost three tags plus
		/// their varints, and a negative value takes ten varint bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"effectList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> effectList
		{
			get { return _effectList; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.ShapeItem> _shapeList = new global::System.Collections.Generic.List<global::ProtoCommon.ShapeItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"shapeList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.ShapeItem> shapeList
		{
			get { return _shapeList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
