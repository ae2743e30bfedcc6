/*
 * Carries one point as a nested ProtoCommon.PointItem in a single optional field.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0214_PathToPointGuideNotifyMessage")]
	public class C0214_PathToPointGuideNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0214_PathToPointGuideNotifyMessage() {}

		/// <summary>
		/// Null when the sender omits it. Because IsRequired is false, a null point is simply not
		/// written.
		/// </summary>
		private global::ProtoCommon.PointItem _pointItem = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pointItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem pointItem
		{
			get { return _pointItem; }
			set { _pointItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
