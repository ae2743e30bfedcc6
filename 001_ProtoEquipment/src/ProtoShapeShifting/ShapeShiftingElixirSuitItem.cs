/*
 * Describes one elixir suit as a protobuf-net contract, pairing text and display values with the
 * list of ids it groups and the suit's own id.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShapeShiftingElixirSuitItem")]
	public class ShapeShiftingElixirSuitItem : global::ProtoBuf.IExtensible
	{
		public ShapeShiftingElixirSuitItem() {}

		private readonly global::System.Collections.Generic.List<string> _effectList = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// effectList is readonly, so reading appends strings to it in place.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"effectList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> effectList
		{
			get { return _effectList; }
		}
		private string _suitName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"suitName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string suitName
		{
			get { return _suitName; }
			set { _suitName = value; }
		}
		private readonly global::System.Collections.Generic.List<int> _suitIds = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// suitIds is not marked IsPacked, so each int is written with its own tag. For example,
		/// ids 3, 7 and 9 take six bytes in this unpacked form, against five packed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"suitIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> suitIds
		{
			get { return _suitIds; }
		}
		private int _iconId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}
		private int _detail = default(int);
		/// <summary>
		/// detail is an int here, unlike the string detail of ShapeShiftingElixirItem, so the two
		/// cannot be copied across without conversion.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private int _suitId = default(int);
		/// <summary>
		/// suitId is a single int in field 6, separate from the suitIds list in field 3. Nothing
		/// here requires suitIds to contain suitId.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"suitId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int suitId
		{
			get { return _suitId; }
			set { _suitId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
