/*
 * Defines a protobuf-net response contract with an outcome flag, text, an item identifier, a
 * container integer, the hole index, a score and a position integer under tags 1 to 7. Unlike the
 * mosaic response, it puts the hole index at tag 5 where that message has a nested gem record, so
 * tag 5 has a different wire type in the two messages: varint here, length-delimited there.
 */
namespace ProtoEquipment
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0547_EquipmentGemExciseRespMessage")]
	public class C0547_EquipmentGemExciseRespMessage : global::ProtoBuf.IExtensible
	{
		public C0547_EquipmentGemExciseRespMessage() {}
		
		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private string _goodsInstanceId = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}
		private int _containerType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"containerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int containerType
		{
			get { return _containerType; }
			set { _containerType = value; }
		}
		/// <summary>
		/// Key byte 0x28 then the varint; index 0 is not sent and reads back as 0.
		/// </summary>
		private int _holeIndex = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"holeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int holeIndex
		{
			get { return _holeIndex; }
			set { _holeIndex = value; }
		}
		/// <summary>
		/// TwosComplement int32: 250 becomes 30 FA 01 on the wire, while a negative score takes ten
		/// bytes after the key.
		/// </summary>
		private int _newBattleSocre = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"newBattleSocre", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newBattleSocre
		{
			get { return _newBattleSocre; }
			set { _newBattleSocre = value; }
		}
		private int _positionType = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"positionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int positionType
		{
			get { return _positionType; }
			set { _positionType = value; }
		}
		/// <summary>
		/// Keeps unrecognized fields so that a newer peer's extra tags survive a decode and
		/// re-encode; createIfMissing decides whether an empty store is created on demand.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
