/*
 * Request body naming an id and an areaId, written by protobuf-net as tag 1 and tag 2.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1929_ChildTravelAreaPanelReqMessage")]
	public class C1929_ChildTravelAreaPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1929_ChildTravelAreaPanelReqMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		private int _areaId;
		/// <summary>
		/// areaId uses TwosComplement, a plain varint under key 0x10; areaId 3 is sent as 0x10
		/// 0x03, and areaId 0 equals the default and produces no bytes at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int areaId
		{
			get { return _areaId; }
			set { _areaId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
