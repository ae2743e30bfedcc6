using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0021_FlyInfoNotifyMessage")]
	public class C0021_FlyInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0021_FlyInfoNotifyMessage() {}

		private readonly global::System.Collections.Generic.List<MapJumpPointDataItem> _pointList = new global::System.Collections.Generic.List<MapJumpPointDataItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"pointList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MapJumpPointDataItem> pointList
		{
			get { return _pointList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
