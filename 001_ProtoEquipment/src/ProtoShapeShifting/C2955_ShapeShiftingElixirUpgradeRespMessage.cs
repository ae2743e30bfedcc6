/*
 * Five optional fields at tags 1 to 5: an int result, battleScore, a nested ElixirUpgradeItem, an
 * int level and an info string. Scalars at their default of 0 or an empty string are not written.
 * The nested item stays null when tag 3 is absent.
 */
using System;
using System.Collections.Generic;
namespace ProtoShapeShifting
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2955_ShapeShiftingElixirUpgradeRespMessage")]
	public class C2955_ShapeShiftingElixirUpgradeRespMessage : global::ProtoBuf.IExtensible
	{
		public C2955_ShapeShiftingElixirUpgradeRespMessage() {}

		/// <summary>
		/// Int result; 0 is dropped as the default.
		/// </summary>
		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _battleScore = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}
		/// <summary>
		/// Has no initializer, so it is null until set; readers must check it before use.
		/// </summary>
		private ElixirUpgradeItem _nextUpgradeItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"nextUpgradeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ElixirUpgradeItem nextUpgradeItem
		{
			get { return _nextUpgradeItem; }
			set { _nextUpgradeItem = value; }
		}
		/// <summary>
		/// Varint int at tag 4; a level of 0 is left off the wire.
		/// </summary>
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// Empty string by default and not written when empty.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
