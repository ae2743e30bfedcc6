/*
 * Protobuf-net message for one rank row of a chest activity. It carries the rank id, name, a
 * current and a target count, and a layer at tags 1 to 5. Each field is optional and defaults to 0
 * or empty text.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityChestV2RankItem")]
	public class ActivityChestV2RankItem : global::ProtoBuf.IExtensible
	{
		public ActivityChestV2RankItem() {}

		private int _rankId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private string _name = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// curNum and targetNum are independent ints that both read 0 when absent. Code that shows
		/// progress as curNum over targetNum must handle a zero target.
		/// </summary>
		private int _curNum;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}

		private int _targetNum;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int targetNum
		{
			get { return _targetNum; }
			set { _targetNum = value; }
		}

		/// <summary>
		/// layer is a plain int at tag 5, and this class checks no range for it.
		/// </summary>
		private int _layer;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int layer
		{
			get { return _layer; }
			set { _layer = value; }
		}

		/// <summary>
		/// Unknown tags land here, so a message from a newer schema round-trips without losing
		/// fields.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
