/*
 * Payload of the stage response, which holds one of these as its field 1. It carries attribute
 * lists, a battle score, a stage flag, a goods item, a level with its per-level entries and a
 * stage text as fields 1 to 9. Lists are repeated fields. Each scalar is left out when it equals
 * its default.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElixirDataItem")]
	public class ElixirDataItem : global::ProtoBuf.IExtensible
	{
		public ElixirDataItem() {}

		/// <summary>
		/// Each repeated field is get-only and created with the object, so it is never null.
		/// protobuf-net adds decoded elements to the existing list, so merging into a reused
		/// instance appends to the old entries rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoElixir.AttirItem> _attirItem = new global::System.Collections.Generic.List<global::ProtoElixir.AttirItem>();
		/// <summary>
		/// No IsPacked is set, so each element gets its own field-1 key, and an empty list writes
		/// nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"attirItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoElixir.AttirItem> attirItem
		{
			get { return _attirItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attriTypeValueItem = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"attriTypeValueItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attriTypeValueItem
		{
			get { return _attriTypeValueItem; }
		}

		/// <summary>
		/// TwosComplement is a plain varint. For example, 1200 is written as key 0x18 followed by
		/// 0xB0 0x09, while any negative value takes ten bytes.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// False matches the default, so only true is written, and a reader cannot tell an explicit
		/// false from an absent field.
		/// </summary>
		private bool _canStage;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"canStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canStage
		{
			get { return _canStage; }
			set { _canStage = value; }
		}

		/// <summary>
		/// Null by default and left out when null, so readers get null whenever the sender set no
		/// goods item.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _goodsItem = null;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoElixir.LevelItem> _levelItem = new global::System.Collections.Generic.List<global::ProtoElixir.LevelItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"levelItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoElixir.LevelItem> levelItem
		{
			get { return _levelItem; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _nextAttriTypeValueItem = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"nextAttriTypeValueItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> nextAttriTypeValueItem
		{
			get { return _nextAttriTypeValueItem; }
		}

		/// <summary>
		/// An empty stageContent is left out, so an absent field and an empty one read back the
		/// same.
		/// </summary>
		private string _stageContent = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stageContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string stageContent
		{
			get { return _stageContent; }
			set { _stageContent = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
