/*
 * Describes one stage of the game-notice panel as a protobuf-net message with tags 1 to 6. It
 * holds the accomplish and received flags, an id, a TokenAndGoodsItem reward, a roleLevel and
 * condition text.
 */
namespace ProtoGameNotice
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameNoticePanelStageItem")]
	public class GameNoticePanelStageItem : global::ProtoBuf.IExtensible
	{
		public GameNoticePanelStageItem() {}

		/// <summary>
		/// accomplish and received are separate bools that both default to false and are written
		/// only when true. Any pairing of the two values can arrive.
		/// </summary>
		private bool _accomplish;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accomplish", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool accomplish
		{
			get { return _accomplish; }
			set { _accomplish = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private bool _received;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"received", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool received
		{
			get { return _received; }
			set { _received = value; }
		}

		/// <summary>
		/// rewardItem is a nested message at tag 4 with no DefaultValue. It keeps the default of
		/// its type when tag 4 is absent.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _rewardItem = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem rewardItem
		{
			get { return _rewardItem; }
			set { _rewardItem = value; }
		}

		private int _roleLevel;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"roleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleLevel
		{
			get { return _roleLevel; }
			set { _roleLevel = value; }
		}

		/// <summary>
		/// condition is plain text at tag 6, the last tag, and is left off the wire while empty.
		/// </summary>
		private string _condition = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condition
		{
			get { return _condition; }
			set { _condition = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
