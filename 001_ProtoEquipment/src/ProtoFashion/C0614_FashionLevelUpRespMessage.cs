/*
 * Response body for a level-up, listed as command 614, with a success flag and failure text, the
 * id, newLevel, the next consume item and a recast flag, numbered 1 to 6 in alphabetical order of
 * field name.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0614_FashionLevelUpRespMessage")]
	public class C0614_FashionLevelUpRespMessage : global::ProtoBuf.IExtensible
	{
		public C0614_FashionLevelUpRespMessage() {}

		/// <summary>
		/// Empty by default and skipped when empty, so tag 1 appears only when some text was set.
		/// </summary>
		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// Holds the level sent back as a signed varint; a value of 0 cannot be told apart from an
		/// unset field.
		/// </summary>
		private int _newLevel;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newLevel
		{
			get { return _newLevel; }
			set { _newLevel = value; }
		}

		/// <summary>
		/// Null unless the sender includes tag 4; a null value writes nothing.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _newTrainConsumeItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newTrainConsumeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem newTrainConsumeItem
		{
			get { return _newTrainConsumeItem; }
			set { _newTrainConsumeItem = value; }
		}

		/// <summary>
		/// Boolean at tag 5; only true is encoded, false matching the DefaultValue and being
		/// skipped.
		/// </summary>
		private bool _recast;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recast", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool recast
		{
			get { return _recast; }
			set { _recast = value; }
		}

		private bool _success;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		/// <summary>
		/// Extension store for tags outside 1 to 6, filled lazily so messages with no unknown data
		/// allocate nothing for it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
