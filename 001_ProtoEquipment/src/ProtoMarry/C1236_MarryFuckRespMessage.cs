/*
 * Carries a success flag, an info string, a count, an optional nested goods item, a level with its
 * name, two love-experience floats and a flag. Every member is optional. Any scalar equal to its
 * default (false, 0, 0f or empty) is not written, so a receiver cannot tell a value that was sent
 * as zero from one that was absent. Tag numbers 1 to 9, not property names, identify each value on
 * the wire.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarry
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1236_MarryFuckRespMessage")]
	public class C1236_MarryFuckRespMessage : global::ProtoBuf.IExtensible
	{
		public C1236_MarryFuckRespMessage() {}

		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private string _info = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}
		private int _newTimes = default(int);
		/// <summary>
		/// Encoded as a plain varint. A small non-negative count such as 3 takes one byte, while
		/// any negative value takes ten, because the int is sign-extended to 64 bits first.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newTimes
		{
			get { return _newTimes; }
			set { _newTimes = value; }
		}
		/// <summary>
		/// Has no initializer, so it stays null unless the incoming data carried tag 4. A null item
		/// is skipped when serializing, so readers must check for null before using it.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsLiteItem _liteItem;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"liteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsLiteItem liteItem
		{
			get { return _liteItem; }
			set { _liteItem = value; }
		}
		private int _level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		private float _curLoveExp = default(float);
		/// <summary>
		/// FixedSize writes the float as four raw bytes, so 0.5f and 12345.0f cost the same. 0f
		/// equals the default and is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"curLoveExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float curLoveExp
		{
			get { return _curLoveExp; }
			set { _curLoveExp = value; }
		}
		private float _maxLoveExp = default(float);
		/// <summary>
		/// Sent independently of curLoveExp, and nothing here relates the two. A ratio such as 30f
		/// out of 120f, a quarter, must be worked out by whoever reads the message, and a
		/// maxLoveExp of 0f must be handled there before dividing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxLoveExp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float maxLoveExp
		{
			get { return _maxLoveExp; }
			set { _maxLoveExp = value; }
		}
		private string _levelName = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"levelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string levelName
		{
			get { return _levelName; }
			set { _levelName = value; }
		}
		private bool _ltcan = default(bool);
		/// <summary>
		/// Renaming ltcan does not affect the binary format. Changing its tag 9 would break
		/// exchange with any peer built from the existing contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ltcan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool ltcan
		{
			get { return _ltcan; }
			set { _ltcan = value; }
		}

		/// <summary>
		/// Holds fields whose tags this class does not declare, so they survive a read-then-write
		/// round trip. It is created only when GetExtensionObject is called with createIfMissing
		/// set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
