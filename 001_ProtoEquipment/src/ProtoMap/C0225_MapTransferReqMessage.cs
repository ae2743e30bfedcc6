/*
 * Request naming a target map by the string mapId, plus an optional ProtoCommon.PointItem and an
 * int which. protobuf-net encodes them under tags 1 to 3.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0225_MapTransferReqMessage")]
	public class C0225_MapTransferReqMessage : global::ProtoBuf.IExtensible
	{
		public C0225_MapTransferReqMessage() {}

		private string _mapId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}
		/// <summary>
		/// item starts out null, and null is also its declared default. The nested PointItem is
		/// therefore written only when a caller assigns one, and readers have to handle a null
		/// item.
		/// </summary>
		private ProtoCommon.PointItem _item;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.PointItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		private int _which = default(int);
		/// <summary>
		/// which stays an opaque int; zero is the default and is left out on write.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"which", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
