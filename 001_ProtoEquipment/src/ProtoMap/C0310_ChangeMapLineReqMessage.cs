/*
 * Request pairing a string mapId with an int lineId at tags 1 and 2, encoded by protobuf-net.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0310_ChangeMapLineReqMessage")]
	public class C0310_ChangeMapLineReqMessage : global::ProtoBuf.IExtensible
	{
		public C0310_ChangeMapLineReqMessage() {}

		private string _mapId = "";
		/// <summary>
		/// mapId is a string here, as in C0225_MapTransferReqMessage, so both requests identify
		/// maps the same way on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}
		private int _lineId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lineId
		{
			get { return _lineId; }
			set { _lineId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
