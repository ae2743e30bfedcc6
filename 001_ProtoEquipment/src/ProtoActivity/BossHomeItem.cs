/*
 * Protobuf-net message for one boss entry, with a level, a name, an embedded ShapeItem and an
 * index id at tags 1 to 4. Every field is optional.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossHomeItem")]
	public class BossHomeItem : global::ProtoBuf.IExtensible
	{
		public BossHomeItem() {}

		private int _bossLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bossLevel
		{
			get { return _bossLevel; }
			set { _bossLevel = value; }
		}

		private string _bossName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bossName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bossName
		{
			get { return _bossName; }
			set { _bossName = value; }
		}

		/// <summary>
		/// The embedded ShapeItem has no DefaultValue attribute. When tag 3 is absent the property
		/// keeps default(ShapeItem), so readers should check it before use.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		/// <summary>
		/// indexId sits at tag 4, after shapeItem. Tag numbers, not declaration order, fix the wire
		/// layout, so any added field needs an unused tag.
		/// </summary>
		private int _indexId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		/// <summary>
		/// Unknown tags are stored here and written back on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
