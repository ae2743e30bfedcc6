/*
 * A protobuf-net message whose only content is a repeated list of PointItem at tag 1.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0021_FlyInfoNotifyMessage")]
	public class C0021_FlyInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0021_FlyInfoNotifyMessage() {}

		/// <summary>
		/// Each point is written as its own entry with the key 0x0A, keeping list order. An empty
		/// list produces an empty message, and the getter-only list can be filled but not replaced.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.PointItem> _pointList = new global::System.Collections.Generic.List<global::ProtoCommon.PointItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"pointList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.PointItem> pointList
		{
			get { return _pointList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
