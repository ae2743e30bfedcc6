/*
 * Carries one path-search point as a nested ProtoCommon.PathSearchPointItem in a single optional
 * field.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0215_PathToPointSearchNotifyMessage")]
	public class C0215_PathToPointSearchNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0215_PathToPointSearchNotifyMessage() {}

		/// <summary>
		/// This field also carries DefaultValue(null). Either way a null item is skipped on write
		/// and stays null on read.
		/// </summary>
		private ProtoCommon.PathSearchPointItem _pointItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pointItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.PathSearchPointItem pointItem
		{
			get { return _pointItem; }
			set { _pointItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
