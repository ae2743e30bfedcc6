/*
 * Holds the data shown for one elixir as a protobuf-net contract: a battle score, a staging flag
 * and text, identifiers, two level values and several attribute lists. Three of the lists share
 * the element type ProtoCommon.AttriTypeValueItem and differ only by field number, and one list
 * uses a type from ProtoLife. The lists are readonly with a getter only, so protobuf-net fills
 * them in place while reading. Scalar members equal to their defaults are skipped on the wire, and
 * undeclared fields go to the extension object.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElixirDataItem")]
	public class ElixirDataItem : global::ProtoBuf.IExtensible
	{
		public ElixirDataItem() {}

		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		private bool _canStage = default(bool);
		/// <summary>
		/// A false canStage is not written. True costs two bytes: a tag and a varint 1.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"canStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canStage
		{
			get { return _canStage; }
			set { _canStage = value; }
		}
		/// <summary>
		/// attirItem, attriTypeValueItem and nextAttriTypeValueItem are separate repeated fields 3,
		/// 7 and 8. Nothing here ties their counts or order together, and each one is appended to
		/// during reading.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attirItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"attirItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attirItem
		{
			get { return _attirItem; }
		}
		private int _goodsItem = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		/// <summary>
		/// The element type is ProtoLife.MineLevelItem, declared outside this namespace, so
		/// changing that contract changes field 5 of this message too.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoLife.MineLevelItem> _levelItem = new global::System.Collections.Generic.List<ProtoLife.MineLevelItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"levelItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoLife.MineLevelItem> levelItem
		{
			get { return _levelItem; }
		}
		private float _level = default(float);
		/// <summary>
		/// FixedSize writes the float as four raw bytes. For example, level 2.5 costs five bytes
		/// with its tag, while 0 is skipped as the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float level
		{
			get { return _level; }
			set { _level = value; }
		}
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attriTypeValueItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"attriTypeValueItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attriTypeValueItem
		{
			get { return _attriTypeValueItem; }
		}
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _nextAttriTypeValueItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"nextAttriTypeValueItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> nextAttriTypeValueItem
		{
			get { return _nextAttriTypeValueItem; }
		}
		private string _stageContent = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stageContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string stageContent
		{
			get { return _stageContent; }
			set { _stageContent = value; }
		}
		private int _elixirId = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"elixirId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int elixirId
		{
			get { return _elixirId; }
			set { _elixirId = value; }
		}
		private int _shapeeLevel = default(int);
		/// <summary>
		/// shapeeLevel is an int in field 11, separate from the float level in field 6. The class
		/// keeps no relation between the two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"shapeeLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeeLevel
		{
			get { return _shapeeLevel; }
			set { _shapeeLevel = value; }
		}
		private int _indexId = default(int);
		/// <summary>
		/// Fields up to 15 take a one-byte tag, so field 12 holding indexId 3 costs two bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"indexId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int indexId
		{
			get { return _indexId; }
			set { _indexId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
