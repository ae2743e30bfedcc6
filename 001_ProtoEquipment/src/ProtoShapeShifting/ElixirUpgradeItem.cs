/*
 * Describes the upgrade state of one elixir as a protobuf-net contract: the elixir id, an optional
 * token cost, a list of effect texts, progress toward a maximum, and current and next attribute
 * lists. ShapeShiftingElixirItem nests it as field 11. Its lists are filled in place on reading,
 * and the nested token item may stay null.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ElixirUpgradeItem")]
	public class ElixirUpgradeItem : global::ProtoBuf.IExtensible
	{
		public ElixirUpgradeItem() {}

		private int _elixirId = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"elixirId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int elixirId
		{
			get { return _elixirId; }
			set { _elixirId = value; }
		}
		private ProtoCommon.TokenTypeValueItem _tokenITem;
		/// <summary>
		/// tokenITem is null unless field 2 arrives, so a reader must check it before use. A null
		/// value is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenITem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoCommon.TokenTypeValueItem tokenITem
		{
			get { return _tokenITem; }
			set { _tokenITem = value; }
		}
		private readonly global::System.Collections.Generic.List<string> _effectList = new global::System.Collections.Generic.List<string>();
		[global::ProtoBuf.ProtoMember(3, Name=@"effectList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> effectList
		{
			get { return _effectList; }
		}
		private float _progress = default(float);
		/// <summary>
		/// progress is a float written as four fixed bytes, while progressMax is an int written as
		/// a varint. Comparing them needs a conversion: progress 7.5 against progressMax 10 gives
		/// 0.75 only after casting. Nothing keeps progress below progressMax.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float progress
		{
			get { return _progress; }
			set { _progress = value; }
		}
		private int _progressMax = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"progressMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int progressMax
		{
			get { return _progressMax; }
			set { _progressMax = value; }
		}
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _attrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		/// <summary>
		/// attrItem and nextAttrItem are separate repeated fields 6 and 7. Nothing enforces equal
		/// counts or matching attribute order between them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"attrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> attrItem
		{
			get { return _attrItem; }
		}
		private readonly global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> _nextAttrItem = new global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"nextAttrItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoCommon.AttriTypeValueItem> nextAttrItem
		{
			get { return _nextAttrItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
