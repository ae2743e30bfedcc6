/*
 * Replies with an int result, the lave free reset and flop counts, a cost token type, the one and
 * all costs, and an info string at fields 1 to 7. Unlike the detail and reset replies, it carries
 * no pool list and no reset gold.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2888_FlopDoneRespMessage")]
	public class C2888_FlopDoneRespMessage : global::ProtoBuf.IExtensible
	{
		public C2888_FlopDoneRespMessage() {}

		private int _result = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		private int _laveFreeResetTimes = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"laveFreeResetTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int laveFreeResetTimes
		{
			get { return _laveFreeResetTimes; }
			set { _laveFreeResetTimes = value; }
		}
		/// <summary>
		/// A value of 0 is skipped on the wire, like the other ints here.
		/// </summary>
		private int _laveFreeFlopTimes = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"laveFreeFlopTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int laveFreeFlopTimes
		{
			get { return _laveFreeFlopTimes; }
			set { _laveFreeFlopTimes = value; }
		}
		/// <summary>
		/// Named flopCostTokenType here, at field 4. The detail and reset replies name their
		/// token-type member flopTokenType, at fields 7 and 5, so code that reads all three must
		/// map this name separately.
		/// </summary>
		private int _flopCostTokenType = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flopCostTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flopCostTokenType
		{
			get { return _flopCostTokenType; }
			set { _flopCostTokenType = value; }
		}
		/// <summary>
		/// flopOneCost and flopAllCost sit at fields 5 and 6 here, against 6 and 7 in the reset
		/// reply, so peers need this class's own numbering.
		/// </summary>
		private int _flopOneCost = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flopOneCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flopOneCost
		{
			get { return _flopOneCost; }
			set { _flopOneCost = value; }
		}
		private int _flopAllCost = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"flopAllCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int flopAllCost
		{
			get { return _flopAllCost; }
			set { _flopAllCost = value; }
		}
		/// <summary>
		/// A field-7 string, sent only when it is not empty.
		/// </summary>
		private string _info = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
