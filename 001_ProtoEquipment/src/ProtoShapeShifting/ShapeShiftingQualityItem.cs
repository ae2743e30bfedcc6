/*
 * Carries the figures for one quality step as a protobuf-net message: a cooldown, current and
 * maximum star, an upgrade level cap, a goods record, a percentage held as text and an effect
 * value. Every field is optional. Integers at 0 and the empty string are omitted on write and
 * decode back to those defaults, while goods stays null when tag 5 is absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingQualityItem")]
	public class ShapeShiftingQualityItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingQualityItem() {}

		/// <summary>
		/// A bare integer with no unit given here; 0 cannot be told apart from an unset value on
		/// the wire.
		/// </summary>
		private int _shapeCdTime = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shapeCdTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shapeCdTime
		{
			get { return _shapeCdTime; }
			set { _shapeCdTime = value; }
		}
		/// <summary>
		/// Nothing in this type ties star to maxStar, so any bound, such as star not exceeding
		/// maxStar, is up to the code that fills or reads these fields.
		/// </summary>
		private int _star = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
		private int _maxStar = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"maxStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxStar
		{
			get { return _maxStar; }
			set { _maxStar = value; }
		}
		private int _upgradeLevelLimit = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"upgradeLevelLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upgradeLevelLimit
		{
			get { return _upgradeLevelLimit; }
			set { _upgradeLevelLimit = value; }
		}
		private ProtoGoodsCommon.GoodsLiteItem _goods;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.GoodsLiteItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}
		/// <summary>
		/// Sent as a string, not a number, so callers that compute with it must parse it and handle
		/// the empty default.
		/// </summary>
		private string _addPercent = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"addPercent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string addPercent
		{
			get { return _addPercent; }
			set { _addPercent = value; }
		}
		private int _effectDetail = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"effectDetail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectDetail
		{
			get { return _effectDetail; }
			set { _effectDetail = value; }
		}

		/// <summary>
		/// Preserves unrecognised fields across a decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
